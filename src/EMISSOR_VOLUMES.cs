/*
 * Holds qVol, pesoL and pesoB for one movement, joined by IDMOV; all three are nullable.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_VOLUMES
    {
        public Nullable<int> qVol { get; set; }
        public Nullable<decimal> pesoL { get; set; }
        public Nullable<decimal> pesoB { get; set; }
        public int IDMOV { get; set; }
    }
}
