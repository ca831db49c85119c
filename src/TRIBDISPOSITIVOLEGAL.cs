/*
 * Lookup record holding IDDISPOSITIVOLEGAL and DESCRICAO. Its constructor sets both
 * TRIBICMSDISPOSITIVORELAC and TRIBIPIBALCAOSUSPENSO to empty HashSets, so a new instance can be
 * enumerated or added to without null checks.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class TRIBDISPOSITIVOLEGAL
    {
        public TRIBDISPOSITIVOLEGAL()
        {
            TRIBICMSDISPOSITIVORELAC = new HashSet<TRIBICMSDISPOSITIVORELAC>();
            TRIBIPIBALCAOSUSPENSO = new HashSet<TRIBIPIBALCAOSUSPENSO>();
        }

        public int IDDISPOSITIVOLEGAL { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<TRIBICMSDISPOSITIVORELAC> TRIBICMSDISPOSITIVORELAC { get; set; }
        public virtual ICollection<TRIBIPIBALCAOSUSPENSO> TRIBIPIBALCAOSUSPENSO { get; set; }
    }
}
