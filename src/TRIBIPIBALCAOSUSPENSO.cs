/*
 * Holds CSTIPI and CODENQUADRAMENTOIPI strings for an optional IDEMP. It also has a nullable ATIVO
 * flag and an optional IDDISPOSITIVOLEGAL with its TRIBDISPOSITIVOLEGAL reference.
 */
namespace CamadaDados
{
    public partial class TRIBIPIBALCAOSUSPENSO
    {
        public int IDIPIBALCAOSUSPENSO { get; set; }
        public int? IDEMP { get; set; }
        public bool? ATIVO { get; set; }
        public string CSTIPI { get; set; }
        public string CODENQUADRAMENTOIPI { get; set; }
        public int? IDDISPOSITIVOLEGAL { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
        public virtual TRIBDISPOSITIVOLEGAL TRIBDISPOSITIVOLEGAL { get; set; }
    }
}
