/*
 * Represents a VENDEDORCARGO row: an id, a DESCRICAO string, and a VENDEDOR collection that the
 * constructor creates empty so it is not null after construction.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class VENDEDORCARGO
    {
        public VENDEDORCARGO()
        {
            this.VENDEDORs = new HashSet<VENDEDOR>();
        }
    
        public int IDVENCARGO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<VENDEDOR> VENDEDORs { get; set; }
    }
}
