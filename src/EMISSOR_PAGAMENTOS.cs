/*
 * Holds one payment entry for a movement; IDMOV is nullable here. CNPJ, tBand and cAut are
 * nullable ints, so leading zeros are lost.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_PAGAMENTOS
    {
        public Nullable<int> IDMOV { get; set; }
        public string tPag { get; set; }
        public Nullable<decimal> vPag { get; set; }
        public Nullable<int> tpIntegra { get; set; }
        public Nullable<int> CNPJ { get; set; }
        public Nullable<int> tBand { get; set; }
        public Nullable<int> cAut { get; set; }
        public decimal vTroco { get; set; }
        public int TEMFATURA { get; set; }
        public int IDDUP { get; set; }
    }
}
