/*
 * Carries one row of PIS figures with the same eight nullable members as TRIB_ISS_Result, each set
 * and read independently.
 */
using System;

namespace CamadaDados
{
    public partial class TRIB_PIS_Result
    {
        public Nullable<int> IDBASE { get; set; }
        public Nullable<int> IDALIQUOTA { get; set; }
        public Nullable<decimal> BASE { get; set; }
        public Nullable<decimal> ALIQUOTA { get; set; }
        public Nullable<decimal> VALOR { get; set; }
        /// <summary>
        /// Because ISTRIBOUTROSVALORES is nullable, `if (ISTRIBOUTROSVALORES)` does not compile,
        /// and `== true` treats null as false.
        /// </summary>
        public Nullable<bool> ISTRIBOUTROSVALORES { get; set; }
        public Nullable<int> AFETATOTALFISCAL { get; set; }
        public Nullable<int> AFETATOTALFINANCEIRO { get; set; }
    }
}
