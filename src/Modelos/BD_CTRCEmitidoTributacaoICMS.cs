/*
 * Holds an ISOPTANTESIMPLESTOMADOR flag, a non-nullable ALIQUOTAICMS that reads 0 when unset, and
 * CSTICMS text.
 */
namespace CamadaDados.Modelos
{
    public class BD_CTRCEmitidoTributacaoICMS
    {
        public int IDTRIBICMSCTRC { get; set; }
        public bool ISOPTANTESIMPLESTOMADOR { get; set; }
        public decimal ALIQUOTAICMS { get; set; }
        public string CSTICMS { get; set; }
    }
}
