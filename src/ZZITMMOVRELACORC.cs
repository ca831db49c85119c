/*
 * Has the same origin-to-destination item pairing as ZZITMMOVRELAC, but the CODCOL fields are int
 * instead of short and there is no identifier property.
 */
namespace CamadaDados
{
    public class ZZITMMOVRELACORC
    {
        public int IDMOVORIGEM { get; set; }
        public int NSEQITMMOVORIGEM { get; set; }
        public int CODCOLORIGEM { get; set; }
        public int IDMOVDESTINO { get; set; }
        public int NSEQITMMOVDESTINO { get; set; }
        public int CODCOLDESTINO { get; set; }
    }
}
