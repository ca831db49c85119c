/*
 * Holds an IDTIPOCADASTRO and a DESCRICAO with a CLIENTEs collection that the constructor starts
 * as an empty HashSet.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class CLIENTETIPOCADASTRO
    {
        public CLIENTETIPOCADASTRO()
        {
            this.CLIENTEs = new HashSet<CLIENTE>();
        }
    
        public int IDTIPOCADASTRO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTEs { get; set; }
    }
}
