/*
 * Lookup entity keyed by IDLOCALESTOQUE with a DESCRICAO. Its PRODUTO collection is created empty
 * in the constructor.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class LOCALESTOQUE
    {
        public LOCALESTOQUE()
        {
            this.PRODUTO = new HashSet<PRODUTO>();
        }

        public int IDLOCALESTOQUE { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
    }
}
