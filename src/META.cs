/*
 * Entity keyed by IDMETA with a required DATAMETA date, a DIAUTEIS count and a VALORPATRONAL
 * amount. Its METAVENDEDOR collection starts empty in the constructor.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class META
    {
        public META()
        {
            this.METAVENDEDOR = new HashSet<METAVENDEDOR>();
        }

        public int IDMETA { get; set; }
        public System.DateTime DATAMETA { get; set; }
        public int DIAUTEIS { get; set; }
        public decimal VALORPATRONAL { get; set; }

        public virtual ICollection<METAVENDEDOR> METAVENDEDOR { get; set; }
    }
}
