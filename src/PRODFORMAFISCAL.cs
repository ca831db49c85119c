/*
 * Describes a fiscal form by its string CODFORMAFISCAL and lists the orders, budgets, products and
 * notes that use it, all in sets that start empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class PRODFORMAFISCAL
    {
        public PRODFORMAFISCAL()
        {
            PEDIDOes = new HashSet<PEDIDO>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.PRODUTO = new HashSet<PRODUTO>();
            this.NOTA = new HashSet<NOTA>();
        }
    
        public string CODFORMAFISCAL { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<PEDIDO> PEDIDOes { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
    }
}
