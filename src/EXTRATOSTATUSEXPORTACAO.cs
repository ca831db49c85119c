/*
 * Lookup entity keyed by a short IDSTATUSEXPORTACAO, the same width as the nullable column on
 * EXTRATO, and its EXTRATO collection starts empty.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class EXTRATOSTATUSEXPORTACAO
    {
        public EXTRATOSTATUSEXPORTACAO()
        {
            this.EXTRATO = new HashSet<EXTRATO>();
        }

        public short IDSTATUSEXPORTACAO { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<EXTRATO> EXTRATO { get; set; }
    }
}
