/*
 * Lookup record holding IDTRIBFINALIDADE and DESCRICAO. Its constructor sets TRIBICMSALIQ to an
 * empty HashSet, so that collection is never null on a new instance.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class TRIBFINALIDADE
    {
        public TRIBFINALIDADE()
        {
            TRIBICMSALIQ = new HashSet<TRIBICMSALIQ>();
        }

        public int IDTRIBFINALIDADE { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<TRIBICMSALIQ> TRIBICMSALIQ { get; set; }
    }
}
