/*
 * Pairs the ISOPTANTESIMPLESTOMADOR flag with an ALIQUOTAICMS rate and CSTICMS code. It has no
 * references to other types.
 */
namespace CamadaDados
{
    public partial class CTRCEMITIDOTRIBUTACAOICMS
    {
        public int IDTRIBICMSCTRC { get; set; }
        public bool ISOPTANTESIMPLESTOMADOR { get; set; }
        public decimal ALIQUOTAICMS { get; set; }
        public string CSTICMS { get; set; }
    }
}
