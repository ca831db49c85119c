/*
 * Plain data holder for an item line's ISSRF amounts. The three decimals may be null; CODCOLIGADA,
 * IDMOV and NSEQITMMOV cannot.
 */
namespace CamadaDados
{
    public class TITMMOVCOMPRASISSRF
    {
        public short CODCOLIGADA { get; set; }
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
        public decimal? BASEISSRF { get; set; }
        public decimal? ALOQISSRF { get; set; }
        public decimal? VALORISSRF { get; set; }
    }
}
