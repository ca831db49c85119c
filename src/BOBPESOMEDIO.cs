/*
 * Holds a required LARGURA decimal with optional PESOMEDIO and PESOMAXIMO decimals, and has no
 * logic.
 */
namespace CamadaDados
{
    using System;
    
    public partial class BOBPESOMEDIO
    {
        public decimal LARGURA { get; set; }
        public Nullable<decimal> PESOMEDIO { get; set; }
        public Nullable<decimal> PESOMAXIMO { get; set; }
    }
}
