/*
 * Represents a WEBSERVICENFETIPO row: an id, DESCRICAO, and a WEBSERVICENFE collection the
 * constructor creates empty.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class WEBSERVICENFETIPO
    {
        public WEBSERVICENFETIPO()
        {
            this.WEBSERVICENFE = new HashSet<WEBSERVICENFE>();
        }
    
        public int IDTIPOWEBSERVICE { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<WEBSERVICENFE> WEBSERVICENFE { get; set; }
    }
}
