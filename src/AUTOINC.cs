/*
 * Holds CODAUTOINC and CODSERIE strings with an integer VALORAUTOINC and has no logic.
 */
namespace CamadaDados
{
    public partial class AUTOINC
    {
        public string CODAUTOINC { get; set; }
        public int VALORAUTOINC { get; set; }
        public string CODSERIE { get; set; }
    }
}
