/*
 * Holds the totals for one movement, joined by IDMOV. Many names match item-level fields: vBC and
 * vICMS on EMISSOR_ICMS, vIPI on EMISSOR_IPI, vPIS on EMISSOR_PIS, and vProd, vFrete, vDesc,
 * vOutro and vTotTrib on EMISSOR_ITENS. Nothing here sums them, so whoever fills the row decides
 * how item values add up.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_TOTAL
    {
        public string CSTICMS { get; set; }
        public Nullable<decimal> vBC { get; set; }
        public Nullable<decimal> vICMS { get; set; }
        /// <summary>
        /// Plain decimal, like vFCPST, vFCPSTRet, vFCP, vSeg, vII and vIPIDevol, so these read as 0
        /// rather than null when unset.
        /// </summary>
        public decimal vICMSDeson { get; set; }
        public Nullable<decimal> vFCPUFDest { get; set; }
        public Nullable<decimal> vICMSUFDest { get; set; }
        public Nullable<decimal> vICMSUFRemet { get; set; }
        public Nullable<decimal> vBCST { get; set; }
        public Nullable<decimal> vST { get; set; }
        public decimal vFCPST { get; set; }
        public decimal vFCPSTRet { get; set; }
        public decimal vFCP { get; set; }
        public Nullable<decimal> vProd { get; set; }
        public Nullable<decimal> vFrete { get; set; }
        public Nullable<decimal> vDesc { get; set; }
        public decimal vSeg { get; set; }
        public decimal vII { get; set; }
        public Nullable<decimal> vIPI { get; set; }
        public decimal vIPIDevol { get; set; }
        public Nullable<decimal> vPIS { get; set; }
        public Nullable<decimal> vCOFINS { get; set; }
        public Nullable<decimal> vOutro { get; set; }
        public Nullable<decimal> vNF { get; set; }
        public Nullable<decimal> vTotTrib { get; set; }
        public int IDMOV { get; set; }
    }
}
