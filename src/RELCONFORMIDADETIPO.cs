/*
 * Describes a nonconformity type with a short IDTIPO and text, and holds its ZZRelNConformidade
 * records in a set that starts empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class RELCONFORMIDADETIPO
    {
        public RELCONFORMIDADETIPO()
        {
            this.ZZRelNConformidade = new HashSet<ZZRelNConformidade>();
        }
    
        public short IDTIPO { get; set; }
        public string DESCTIPO { get; set; }
    
        public virtual ICollection<ZZRelNConformidade> ZZRelNConformidade { get; set; }
    }
}
