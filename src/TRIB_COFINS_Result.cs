/*
 * Result row for COFINS, shaped exactly like the other TRIB_*_Result classes except
 * TRIB_DIFAL_ICMS_Result. Every field is nullable, so read it with HasValue or ?? before doing
 * arithmetic.
 */
using System;

namespace CamadaDados
{
    public class TRIB_COFINS_Result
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
