/*
 * An order item row with no behaviour. Product, edition and company values sit above the blank
 * line, and the item's own columns sit below it.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// App order item with product, edition and company data joined in.
    /// </summary>
    public class SC_AppPedidoItem
    {
        public string NOMEFANTASIAPRODUTO { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public decimal? MULTIPLO { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public decimal? LARGURAPROD { get; set; }
        public int? IDLOCALESTOQUE { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public bool? ISBALCAO { get; set; }
        public string DESCEDICAO { get; set; }
        public string NOMEEMPRESA { get; set; }

        /// <summary>
        /// IDEMP, IDPEDIDO and NSEQITEM are non-nullable ints that read 0 until assigned.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDPEDIDO { get; set; }
        public int NSEQITEM { get; set; }
        /// <summary>
        /// IDPRD is int?, while IDPRODUTO is a non-nullable int, so an instance can have a null
        /// IDPRD and a set IDPRODUTO.
        /// </summary>
        public int? IDPRD { get; set; }
        public decimal? QUANTIDADE { get; set; }
        public decimal? VALORUNITARIO { get; set; }
        public int IDPRODUTO { get; set; }
        /// <summary>
        /// PRECO is a non-nullable decimal, while VALORUNITARIO above is decimal? and can be null.
        /// </summary>
        public decimal PRECO { get; set; }
        /// <summary>
        /// IDEDICAO is a string here, so comparing it with an int edition id needs a conversion.
        /// </summary>
        public string IDEDICAO { get; set; }
    }
}
