/*
 * Pairs a CODTMV with IDEMP, IDNAT and CODNAT, the same names DNATUREZA uses, plus a
 * NOME_POR_CODTMV text. IDEMP is a required int here.
 */
namespace CamadaDados
{
    public partial class DNATUREZATMOV
    {
        public int IDEMP { get; set; }
        public int IDNAT { get; set; }
        public string CODTMV { get; set; }
        public string CODNAT { get; set; }
        public string NOME_POR_CODTMV { get; set; }
    }
}
