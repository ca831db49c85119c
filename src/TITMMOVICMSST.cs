/*
 * Plain data holder for an item line's ICMSST figures. It has five nullable decimals,
 * MargemAddICMSST through VALORICMSST, next to non-nullable CODCOLIGADA, IDMOV and NSEQITMMOV.
 */
namespace CamadaDados
{
    public class TITMMOVICMSST
    {
        public short CODCOLIGADA { get; set; }
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
        public decimal? MargemAddICMSST { get; set; }
        public decimal? PercRedBCICMSST { get; set; }
        public decimal? BASEICMSST { get; set; }
        public decimal? ALIQICMSST { get; set; }
        public decimal? VALORICMSST { get; set; }
    }
}
