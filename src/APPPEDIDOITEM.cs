/*
 * Holds one APPPEDIDOITEM record as settable properties with no behaviour of its own.
 */
namespace CamadaDados
{
    using System;
    
    public partial class APPPEDIDOITEM
    {
        public int IDPEDIDO { get; set; }
        /// <summary>
        /// IDPRD, QUANTIDADE and VALORUNITARIO may be null, while IDPRODUTO and PRECO always hold a
        /// value, which is zero if never set.
        /// </summary>
        public Nullable<int> IDPRD { get; set; }
        public Nullable<decimal> QUANTIDADE { get; set; }
        public Nullable<decimal> VALORUNITARIO { get; set; }
        public int IDPRODUTO { get; set; }
        public decimal PRECO { get; set; }
        public int NSEQITEM { get; set; }
        public string IDEDICAO { get; set; }
        public int IDEMP { get; set; }
    }
}
