/*
 * Lookup row with IDSTATUSCYREL and DESCRICAO. Two collections of related EDICAOCYRELSTATUS and
 * EDICAO records are both created empty by the constructor, so they can be filled at once.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class CYRELSTATUS
    {
        public CYRELSTATUS()
        {
            this.EDICAOCYRELSTATUS = new HashSet<EDICAOCYRELSTATUS>();
            this.EDICAO = new HashSet<EDICAO>();
        }
    
        public int IDSTATUSCYREL { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<EDICAOCYRELSTATUS> EDICAOCYRELSTATUS { get; set; }
        public virtual ICollection<EDICAO> EDICAO { get; set; }
    }
}
