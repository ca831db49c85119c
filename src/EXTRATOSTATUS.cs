/*
 * Lookup entity with an integer key and a DESCRICAO text, whose EXTRATO collection starts empty
 * and holds the related EXTRATO rows.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class EXTRATOSTATUS
    {
        public EXTRATOSTATUS()
        {
            this.EXTRATO = new HashSet<EXTRATO>();
        }

        public int IDSTATUSEXTRATO { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<EXTRATO> EXTRATO { get; set; }
    }
}
