/*
 * Carries one order item's status as settable properties. Unlike the other order item classes, it
 * has no company, client or order columns, only item and product values.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Production status of an order item, with product, edition and latest production line.
    /// </summary>
    public class SC_PedidoItemStatusPedido
    {
        /// <summary>
        /// IDPED, IDSEQITEM, IDPROD and IDEDICAO read 0 when unset, and ISBALCAO reads false; the
        /// other fields are nullable numbers or strings.
        /// </summary>
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int? IDLIBERARDESIGN { get; set; }
        public int? VOLUME { get; set; }
        public decimal? QUANTIDADE { get; set; }
        public decimal? QUANTIDADEPRODUZIDA { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public string NOMEEDICAO { get; set; }
        /// <summary>
        /// NOMELINHAPRODUTIVA is a plain string, so it can be null.
        /// </summary>
        public string NOMELINHAPRODUTIVA { get; set; }
        public string CODSTATUSPROD { get; set; }
        public decimal? VALORCLICHE { get; set; }
        public decimal? QUANTFATURARESTOQUE { get; set; }
        public bool ISBALCAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string CODUND { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDPAPEL { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public int? IDPRODINSULMO { get; set; }
        public int? IDCATEGORIA { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public string DESCSTATUSPRODITEM { get; set; }
    }
}
