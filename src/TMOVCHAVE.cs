/*
 * Plain data holder that pairs a CHAVE string with CODCOLIGADA and IDMOV, plus nullable
 * ISIMPRESSO, ISEXPORTADO and ISEMAILENVIADO flags.
 */
namespace CamadaDados
{
    public partial class TMOVCHAVE
    {
        public bool? ISIMPRESSO { get; set; }
        public bool? ISEXPORTADO { get; set; }
        public int CODCOLIGADA { get; set; }
        public int IDMOV { get; set; }
        public int? ISEMAILENVIADO { get; set; }
        public string CHAVE { get; set; }        
    }
}
