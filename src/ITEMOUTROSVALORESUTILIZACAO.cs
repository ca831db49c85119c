/*
 * Lookup entity keyed by IDUTILIZACAOVALORES with a DESCRICAO, the same shape as
 * ITEMOUTROSVALORESLOCAL. Its ITEMOUTROSVALORESTIPO collection starts empty, so callers can add
 * without a null check.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class ITEMOUTROSVALORESUTILIZACAO
    {
        public ITEMOUTROSVALORESUTILIZACAO()
        {
            this.ITEMOUTROSVALORESTIPO = new HashSet<ITEMOUTROSVALORESTIPO>();
        }

        public int IDUTILIZACAOVALORES { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<ITEMOUTROSVALORESTIPO> ITEMOUTROSVALORESTIPO { get; set; }
    }
}
