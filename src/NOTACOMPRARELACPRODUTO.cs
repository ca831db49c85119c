/*
 * Relates a NOMEPRODUTOSEFAZ string to a PRODUTO or a PRODUTOSIMPLES, whose IDs are both nullable.
 * MULTIPLO and IDNATFIN are non-nullable, and NATUREZAFINANCEIRA holds a collection of these rows.
 */
namespace CamadaDados
{
    using System;
    
    public class NOTACOMPRARELACPRODUTO
    {
        public Nullable<int> IDPROD { get; set; }
        public Nullable<int> IDPRODSIMPLES { get; set; }
        public decimal MULTIPLO { get; set; }
        public int IDNATFIN { get; set; }
        public string NOMEPRODUTOSEFAZ { get; set; }
    
        public virtual NATUREZAFINANCEIRA NATUREZAFINANCEIRA { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
        public virtual PRODUTOSIMPLES PRODUTOSIMPLES { get; set; }
    }
}
