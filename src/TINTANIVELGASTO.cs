/*
 * Maps an ink consumption level: its id, its description and the EDICOESTINTA rows that use it.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TINTANIVELGASTO
    {
        public TINTANIVELGASTO()
        {
            // An empty set, so a new instance has no null collection.
            this.EDICOESTINTA = new HashSet<EDICOESTINTA>();
        }
    
        public int IDNIVELGASTO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<EDICOESTINTA> EDICOESTINTA { get; set; }
    }
}
