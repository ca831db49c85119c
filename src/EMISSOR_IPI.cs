/*
 * Holds the IPI fields for one item, keyed by IDMOV and NSEQITMMOV like EMISSOR_ICMS; CST and cEnq
 * are strings, not numbers.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_IPI
    {
        public int NSEQITMMOV { get; set; }
        public string CST { get; set; }
        public string cEnq { get; set; }
        public Nullable<decimal> vBC { get; set; }
        public Nullable<decimal> pIPI { get; set; }
        public Nullable<decimal> vIPI { get; set; }
        public string TIPOIPI { get; set; }
        public int IDMOV { get; set; }
    }
}
