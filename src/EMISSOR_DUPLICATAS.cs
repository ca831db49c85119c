/*
 * Invoice installment row keyed by IDDUP, holding a number, a due date and a value, with IDMOV
 * optional.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_DUPLICATAS
    {
        public int IDDUP { get; set; }
        public string nDup { get; set; }
        public Nullable<System.DateTime> dVenc { get; set; }
        public Nullable<decimal> vDup { get; set; }
        public Nullable<int> IDMOV { get; set; }
    }
}
