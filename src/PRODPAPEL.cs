/*
 * Describes a paper type and owns its gramaturas and the products using it; both sets start empty
 * so items can be added directly.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PRODPAPEL
    {
        public PRODPAPEL()
        {
            PRODPAPELGRAMATURAs = new HashSet<PRODPAPELGRAMATURA>();
            this.PRODUTO = new HashSet<PRODUTO>();
        }
    
        public int IDPAPEL { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
    
        public virtual ICollection<PRODPAPELGRAMATURA> PRODPAPELGRAMATURAs { get; set; }
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
    }
}
