/*
 * Carries one row per IDREQ and IDREQITEM with optional product, edition, requested and received
 * quantities, and two nullable flags.
 */
using System;

namespace CamadaDados
{
    public partial class vwREQUISICAOITEM
    {
        public int IDREQ { get; set; }
        public int IDREQITEM { get; set; }
        public Nullable<int> IDPROD { get; set; }
        public Nullable<int> IDEDICAO { get; set; }
        public Nullable<decimal> QUANTSOLICITADA { get; set; }
        /// <summary>
        /// `QUANTSOLICITADA - QUANTRECEBIDA` is null if either is null. For example, 5 minus null
        /// gives null.
        /// </summary>
        public Nullable<decimal> QUANTRECEBIDA { get; set; }
        public Nullable<bool> ISRECEBIDO { get; set; }
        public Nullable<bool> ISDEVREQUISICAO { get; set; }
    }
}
