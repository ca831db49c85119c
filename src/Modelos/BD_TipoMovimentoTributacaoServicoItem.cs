namespace CamadaDados.Modelos
{
    /// <summary>
    /// Item of a service taxation entry.
    /// </summary>
    public class BD_TipoMovimentoTributacaoServicoItem
    {
        public int IDTRIBSERVICOITEM { get; set; }
        public int IDTRIBSERVICO { get; set; }
        public string CODTRIBSERVICOITEM { get; set; }
        public string DESCRICAO { get; set; }
    }
}
