/*
 * Result row for FCP with nullable IDBASE, IDALIQUOTA, BASE, ALIQUOTA and VALOR, an
 * ISTRIBOUTROSVALORES flag, and two AFETATOTAL ints. Each field may be null.
 */
using System;

namespace CamadaDados
{
    public class TRIB_FCP_Result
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
