/*
 * Result row for ICMS, with the same eight nullable fields as TRIB_FCP_Result. VALOR comes back as
 * a stored value and is not computed from BASE and ALIQUOTA here.
 */
using System;

namespace CamadaDados
{
    public class TRIB_ICMS_Result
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
