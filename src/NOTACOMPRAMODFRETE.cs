/*
 * A lookup row keyed by IDMODFRETE with a description. NOTACOMPRA carries its own nullable
 * IDMODFRETE and a NOTACOMPRAMODFRETE reference, and the collection here starts empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public class NOTACOMPRAMODFRETE
    {
        public NOTACOMPRAMODFRETE()
        {
            this.NOTACOMPRA = new HashSet<NOTACOMPRA>();
        }
    
        public int IDMODFRETE { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<NOTACOMPRA> NOTACOMPRA { get; set; }
    }
}
