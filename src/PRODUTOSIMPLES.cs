/*
 * Describes a lightweight product with only an id, name and CODUND, linked to purchase note items,
 * purchase note relations and its unit.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class PRODUTOSIMPLES
    {
        /// <summary>
        /// Both sets start empty so purchase note rows can be attached at once; PRODUND stays null
        /// until assigned.
        /// </summary>
        public PRODUTOSIMPLES()
        {
            this.NOTACOMPRAITEM = new HashSet<NOTACOMPRAITEM>();
            this.NOTACOMPRARELACPRODUTO = new HashSet<NOTACOMPRARELACPRODUTO>();
        }
    
        public int IDPRODSIMPLES { get; set; }
        public string NOMEPRODUTOSIMPLES { get; set; }
        public string CODUND { get; set; }
    
        public virtual ICollection<NOTACOMPRAITEM> NOTACOMPRAITEM { get; set; }
        public virtual ICollection<NOTACOMPRARELACPRODUTO> NOTACOMPRARELACPRODUTO { get; set; }
        public virtual PRODUND PRODUND { get; set; }
    }
}
