/*
 * Maps an ink: its id, its description and the EDICOESTINTA rows that point to it.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TINTA
    {
        public TINTA()
        {
            // An empty set, so a new instance has no null collection.
            this.EDICOESTINTA = new HashSet<EDICOESTINTA>();
        }
    
        public int IDTINTA { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<EDICOESTINTA> EDICOESTINTA { get; set; }
    }
}
