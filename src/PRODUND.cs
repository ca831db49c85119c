/*
 * Describes a unit by its string CODUND and lists the PRODUTO and PRODUTOSIMPLES rows that also
 * carry a CODUND.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class PRODUND
    {
        public PRODUND()
        {
            this.PRODUTO = new HashSet<PRODUTO>();
            this.PRODUTOSIMPLES = new HashSet<PRODUTOSIMPLES>();
        }
    
        public string CODUND { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<PRODUTOSIMPLES> PRODUTOSIMPLES { get; set; }
    }
}
