/*
 * Lookup row for DUPACERTO types. The constructor starts its DUPACERTO collection as an empty
 * HashSet, mirroring DUPACERTO.IDACERTOTIPO.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class DUPACERTOTIPO
    {
        public DUPACERTOTIPO()
        {
            this.DUPACERTO = new HashSet<DUPACERTO>();
        }
    
        public int IDACERTOTIPO { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// PERMITELANCAMENTO is a nullable bool with three states, while ISFECHAMENTOACERTO is a
        /// plain bool that reads false on a new instance.
        /// </summary>
        public Nullable<bool> PERMITELANCAMENTO { get; set; }
        public bool ISFECHAMENTOACERTO { get; set; }
    
        public virtual ICollection<DUPACERTO> DUPACERTO { get; set; }
    }
}
