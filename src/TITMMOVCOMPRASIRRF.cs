/*
 * Plain data holder for an item line's IRRF amounts. BASEIRRF, ALOQIRRF and VALORIRRF are nullable
 * decimals. CODCOLIGADA, IDMOV, NSEQITMMOV and IDEMP are non-nullable.
 */
namespace CamadaDados
{
    public class TITMMOVCOMPRASIRRF
    {
        public short CODCOLIGADA { get; set; }
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
        public decimal? BASEIRRF { get; set; }
        public decimal? ALOQIRRF { get; set; }
        public decimal? VALORIRRF { get; set; }
        public short? CONTABILISADO { get; set; }
        public int? IDNOTA { get; set; }
        public int? IDITEMNOTA { get; set; }
        public int IDEMP { get; set; }
    }
}
