/*
 * Describes a recurrence with separate nullable DIAS and MESES shorts and the clients that use it;
 * nothing here combines the two into one interval.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PERIODICIDADE
    {
        public PERIODICIDADE()
        {
            this.CLIENTE = new HashSet<CLIENTE>();
        }
    
        public int IDPERIODICIDADE { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<short> DIAS { get; set; }
        public Nullable<short> MESES { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTE { get; set; }
    }
}
