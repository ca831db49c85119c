/*
 * Pairs an IDMOV under CODCOLIGADAORIGEM with an IDCTRC under CODCOLIGADADESTINO. All four are
 * non-nullable ints that default to 0.
 */
namespace CamadaDados
{
    public partial class ZZCTRCRELAC
    {
        public int CODCOLIGADAORIGEM { get; set; }
        public int IDMOV { get; set; }
        public int CODCOLIGADADESTINO { get; set; }
        public int IDCTRC { get; set; }
    }
}
