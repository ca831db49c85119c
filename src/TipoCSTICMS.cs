/*
 * Maps an ICMS tax situation code, stored as text, with its description and flags for ST,
 * effective and withheld ICMS.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TipoCSTICMS
    {
        public string CodCSTICMS { get; set; }
        public string DescCSTICMS { get; set; }
        public bool TEMICMSST { get; set; }
        public bool TEMICMSEFETIVO { get; set; }
        public bool TEMICMSRETIDO { get; set; }
    }
}
