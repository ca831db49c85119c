/*
 * Lookup record holding IDTRIBCONTRIBUINTE and DESCRICAO. Its constructor sets TRIBICMSALIQ to an
 * empty HashSet, so that collection is never null on a new instance.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class TRIBCONTRIBUINTE
    {
        public TRIBCONTRIBUINTE()
        {
            TRIBICMSALIQ = new HashSet<TRIBICMSALIQ>();
        }

        public int IDTRIBCONTRIBUINTE { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<TRIBICMSALIQ> TRIBICMSALIQ { get; set; }
    }
}
