/*
 * Result row for IPI, with the same eight nullable fields as TRIB_ICMS_Result. AFETATOTALFISCAL
 * and AFETATOTALFINANCEIRO are int? rather than bool, so null is a third state.
 */
using System;

namespace CamadaDados
{
    public class TRIB_IPI_Result
    {
        public Nullable<int> IDBASE { get; set; }
        public Nullable<int> IDALIQUOTA { get; set; }
        public Nullable<decimal> BASE { get; set; }
        public Nullable<decimal> ALIQUOTA { get; set; }
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<bool> ISTRIBOUTROSVALORES { get; set; }
        public Nullable<int> AFETATOTALFISCAL { get; set; }
        public Nullable<int> AFETATOTALFINANCEIRO { get; set; }
    }
}
