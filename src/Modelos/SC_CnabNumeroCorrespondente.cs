/*
 * Repeats the fields of BD_CnabNumeroCorrespondente, adds NOMEEMPRESA and NOMEBANCO strings, and
 * derives a count from the numeric range.
 */
namespace CamadaDados.Modelos
{
    public class SC_CnabNumeroCorrespondente
    {
        public int    IDNUMEROCORRESPONDENTE { get; set; }
        public int    IDEMP                  { get; set; }
        public string NOMEEMPRESA            { get; set; }
        public int    IDBANCO                { get; set; }
        public string NOMEBANCO              { get; set; }
        public long   NUMEROINICIO           { get; set; }
        public long   NUMEROFIM              { get; set; }
        public long?  NUMEROATUAL            { get; set; }
        /// <summary>
        /// This is recomputed on every read. Because ?? binds looser than -, a null NUMEROATUAL
        /// falls back to NUMEROINICIO - 1. So 100..199 with no NUMEROATUAL gives 100, and
        /// NUMEROATUAL 150 gives 49. It is never null, and it is negative once NUMEROATUAL exceeds
        /// NUMEROFIM.
        /// </summary>
        public long?  QTDEDISPONIVEL    =>
            NUMEROFIM - (NUMEROATUAL ?? NUMEROINICIO - 1);
    }
}
