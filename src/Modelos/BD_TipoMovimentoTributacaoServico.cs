/*
 * A plain lookup row with a numeric key, a string code and a description, and no logic.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Service taxation entry.
    /// </summary>
    public class BD_TipoMovimentoTributacaoServico
    {
        public int IDTRIBSERVICO { get; set; }
        public string CODTRIBSERVICO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
