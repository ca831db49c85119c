namespace CamadaDados.Modelos
{
    /// <summary>
    /// IPI tax situation code.
    /// </summary>
    public class BD_TipoCSTIPI
    {
        public string CODCSTIPI { get; set; }
        public string DESCRICAO { get; set; }
        public string GRUPOIPI { get; set; }
    }
}
