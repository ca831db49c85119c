/*
 * A plain settings row in which every property except the IDIPIBALCAOSUSPENSO key is nullable. As
 * a result, ATIVO can be true, false or null.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// IPI suspension setting for counter sales.
    /// </summary>
    public class BD_TribIPIBalcaoSuspenso
    {
        public int IDIPIBALCAOSUSPENSO { get; set; }
        public int? IDEMP { get; set; }
        public bool? ATIVO { get; set; }
        public string CSTIPI { get; set; }
        public string CODENQUADRAMENTOIPI { get; set; }
        public int? IDDISPOSITIVOLEGAL { get; set; }
    }
}
