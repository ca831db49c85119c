/*
 * Carries one row per IDORC and IDSEQITEM with required IDPROD and IDEDICAO and an optional
 * QUANTIDADE.
 */
using System;

namespace CamadaDados
{
    public partial class vwORCAMENTOESTOQUEBOBINA
    {
        public int IDORC { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public Nullable<decimal> QUANTIDADE { get; set; }
    }
}
