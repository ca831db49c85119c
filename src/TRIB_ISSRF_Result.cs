/*
 * Result row for ISSRF, with the same eight nullable fields as TRIB_ICMS_Result.
 * ISTRIBOUTROSVALORES is bool?, so a check like == true treats null the same as false.
 */
using System;

namespace CamadaDados
{
    public class TRIB_ISSRF_Result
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
