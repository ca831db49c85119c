/*
 * Entity keyed by CODGRUPO with a DESCRICAO. Its NATUREZAFINANCEIRA collection is created empty in
 * the constructor, so additions need no null check.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class GRUPOCAIXA
    {
        public GRUPOCAIXA()
        {
            this.NATUREZAFINANCEIRA = new HashSet<NATUREZAFINANCEIRA>();
        }

        public int CODGRUPO { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<NATUREZAFINANCEIRA> NATUREZAFINANCEIRA { get; set; }
    }
}
