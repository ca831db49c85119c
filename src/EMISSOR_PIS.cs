/*
 * Holds the PIS fields for one item, keyed by IDMOV and NSEQITMMOV like EMISSOR_ICMS; qBCProd and
 * vAliqProd are plain ints that read as 0 when unset.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_PIS
    {
        public string CST { get; set; }
        public Nullable<decimal> vBC { get; set; }
        public Nullable<decimal> pPIS { get; set; }
        public Nullable<decimal> vPIS { get; set; }
        public int qBCProd { get; set; }
        public int vAliqProd { get; set; }
        public string TIPOPIS { get; set; }
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
    }
}
