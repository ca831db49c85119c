/*
 * Partial class holding one item row; QUANTIDADE is a plain decimal and reads 0 rather than null
 * when unset.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class SaidasAvulsasItem
    {
        public int IDMOV { get; set; }
        public int IDMOVItem { get; set; }
        public int IDPRD { get; set; }
        public string CLICHE { get; set; }
        public decimal QUANTIDADE { get; set; }
    }
}
