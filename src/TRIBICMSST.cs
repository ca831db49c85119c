/*
 * Holds an optional MVA decimal for a CODNCM and UF pair. It also has an optional IDEMP and
 * references to EMPRESA and ESTADO.
 */
namespace CamadaDados
{
    public partial class TRIBICMSST
    {
        public int IDICMSST { get; set; }
        public string CODNCM { get; set; }
        public int? IDEMP { get; set; }
        public string UF { get; set; }
        public decimal? MVA { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
        public virtual ESTADO ESTADO { get; set; }
    }
}
