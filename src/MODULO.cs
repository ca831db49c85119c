/*
 * Holds one MODULO record: an integer key, a name, and a collection of linked FORMULARIO objects
 * that starts empty rather than null.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public class MODULO
    {
        public MODULO()
        {
            this.FORMULARIO = new HashSet<FORMULARIO>();
        }
    
        public int IDMODULO { get; set; }
        public string NOMEMODULO { get; set; }
    
        public virtual ICollection<FORMULARIO> FORMULARIO { get; set; }
    }
}
