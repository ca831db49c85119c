/*
 * COFINS data for one invoice item, keyed by IDMOV and NSEQITMMOV. The base, rate and value are
 * nullable decimals, while qBCProd and vAliqProd are non-nullable ints.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_COFINS
    {
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
        public string CST { get; set; }
        public Nullable<decimal> vBC { get; set; }
        public Nullable<decimal> pCOFINS { get; set; }
        public Nullable<decimal> vCOFINS { get; set; }
        public int qBCProd { get; set; }
        public int vAliqProd { get; set; }
        public string TIPOCOFINS { get; set; }
    }
}
