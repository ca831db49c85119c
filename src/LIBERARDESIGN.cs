/*
 * Lookup entity keyed by IDLIBERARDESIGN with a DESCRICAO. The constructor creates its PEDIDOITEM
 * collection empty.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class LIBERARDESIGN
    {
        public LIBERARDESIGN()
        {
            this.PEDIDOITEM = new HashSet<PEDIDOITEM>();
        }

        public int IDLIBERARDESIGN { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<PEDIDOITEM> PEDIDOITEM { get; set; }
    }
}
