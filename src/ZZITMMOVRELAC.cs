/*
 * Pairs an origin item (IDMOVORIGEM, NSEQITMMOVORIGEM, CODCOLORIGEM) with a destination item with
 * the same three fields, plus IDRELACITEM; it has no logic.
 */
namespace CamadaDados
{
    public class ZZITMMOVRELAC
    {
        public int IDRELACITEM { get; set; }
        public int IDMOVORIGEM { get; set; }
        public int NSEQITMMOVORIGEM { get; set; }
        public short CODCOLORIGEM { get; set; }
        public int IDMOVDESTINO { get; set; }
        public int NSEQITMMOVDESTINO { get; set; }
        public short CODCOLDESTINO { get; set; }
    }
}
