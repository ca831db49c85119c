/*
 * Lookup of operator types, with an id, a description and the operators whose IDTIPO points here,
 * held in a set that starts empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public class OPERADORTIPO
    {
        public OPERADORTIPO()
        {
            this.OPERADOR = new HashSet<OPERADOR>();
        }
    
        public int IDTIPO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<OPERADOR> OPERADOR { get; set; }
    }
}
