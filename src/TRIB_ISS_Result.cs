/*
 * Carries one row of ISS figures as plain settable properties. Every member is nullable, so any
 * column can arrive empty, and callers must check HasValue or rely on lifted operators.
 */
using System;

namespace CamadaDados
{
    public partial class TRIB_ISS_Result
    {
        public Nullable<int> IDBASE { get; set; }
        public Nullable<int> IDALIQUOTA { get; set; }
        public Nullable<decimal> BASE { get; set; }
        public Nullable<decimal> ALIQUOTA { get; set; }
        /// <summary>
        /// Nothing here derives VALOR from BASE and ALIQUOTA. With lifted decimal arithmetic, BASE
        /// 100 times a null ALIQUOTA gives null, not 0.
        /// </summary>
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<bool> ISTRIBOUTROSVALORES { get; set; }
        public Nullable<int> AFETATOTALFISCAL { get; set; }
        public Nullable<int> AFETATOTALFINANCEIRO { get; set; }
    }
}
