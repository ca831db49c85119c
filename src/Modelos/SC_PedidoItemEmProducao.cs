/*
 * Holds one order item in production as settable properties, with no checks. The values are
 * grouped as joined labels, production order fields, order columns, item columns, product
 * attributes and trailing descriptions.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Order item in production with order, client, product, edition and latest production order
    /// data joined in; the production order fields are null when the item has none.
    /// </summary>
    public class SC_PedidoItemEmProducao
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMEEMPRESA { get; set; }
        public string NOMEEDICAO { get; set; }
        public string TINTAS { get; set; }
        public int? CODARQUIVO { get; set; }

        /// <summary>
        /// COUNTSEMEDICAORELAC is a plain int that reads 0 when unset, unlike the production order
        /// fields after it.
        /// </summary>
        public int COUNTSEMEDICAORELAC { get; set; }
        public string NOMEFANTASIAINSULMO { get; set; }
        public string NOMELINHAPRODUTIVA { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public int? IDLINHAPRODUTIVA { get; set; }
        public string OBSERVACAO { get; set; }
        public DateTime? DATACRIACAOORDEM { get; set; }
        public DateTime? DATAINICIOPROD { get; set; }
        /// <summary>
        /// IDORDEM, IDSTATUSORDEM, IDLINHAPRODUTIVA and both production dates are nullable, so code
        /// reading the production order must handle null for each.
        /// </summary>
        public int? IDORDEM { get; set; }
        public int? IDSTATUSORDEM { get; set; }

        public int IDEMP { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public string CODSTATUSMOV { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string NOMEVENDEDOR { get; set; }

        /// <summary>
        /// IDPED, IDSEQITEM, IDPROD and IDEDICAO read 0 when unset, and ISBALCAO reads false.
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
        public string CODSTATUSPROD { get; set; }
        public decimal? VALORCLICHE { get; set; }
        /// <summary>
        /// QUANTFATURARESTOQUE is decimal? like the other quantities. Comparing it with QUANTIDADE
        /// using &lt; or &gt; yields false whenever either side is null.
        /// </summary>
        public decimal? QUANTFATURARESTOQUE { get; set; }
        public bool ISBALCAO { get; set; }

        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string CODUND { get; set; }
        public int? IDCLASSE { get; set; }
        /// <summary>
        /// IDPAPEL and IDPRODINSULMO appear here and in SC_PedidoItemStatusPedido but not in
        /// SC_PedidoItem.
        /// </summary>
        public int? IDPAPEL { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public int? IDPRODINSULMO { get; set; }
        public int? IDCATEGORIA { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public decimal? PESOLIQUIDO { get; set; }

        public string DESCTIPOPRAZOENTREGA { get; set; }
        public string DESCSTATUSPRODITEM { get; set; }
    }
}
