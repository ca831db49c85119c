/*
 * Pairs an origin IDMOV and CODCOL with a destination pair, without item sequence numbers, plus
 * IDRELAC.
 */
namespace CamadaDados
{
    public class ZZMOVRELAC
    {
        public int IDRELAC { get; set; }
        public int IDMOVORIGEM { get; set; }
        public short CODCOLORIGEM { get; set; }
        public int IDMOVDESTINO { get; set; }
        public short CODCOLDESTINO { get; set; }
    }
}
