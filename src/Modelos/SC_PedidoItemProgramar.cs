/*
 * Holds one order item waiting for scheduling as settable properties with no logic. The values are
 * grouped as joined labels, item columns, order columns, and product attributes with descriptions.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Order item waiting to be scheduled, with order, client, product and edition data joined in.
    /// </summary>
    public class SC_PedidoItemProgramar
    {
        public string NOMEEMPRESA { get; set; }
        public string DESCAUXSTATUSPRODITEM { get; set; }
        public string DESCSTATUSMOV { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public int? IDARQUIVO { get; set; }
        public string NOMEEDICAO { get; set; }
        public string TINTAS { get; set; }
        public int? CODARQUIVO { get; set; }
        /// <summary>
        /// COUNTSEMEDICAORELAC is a non-nullable int, so it reads 0 when unset.
        /// </summary>
        public int COUNTSEMEDICAORELAC { get; set; }
        public string NOMEFANTASIAINSULMO { get; set; }

        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        /// <summary>
        /// IDEDICAO1 and SERIE1 carry a trailing 1, unlike the IDEDICAO of the sibling item
        /// classes, so mapping code must use these names as written.
        /// </summary>
        public int IDEDICAO1 { get; set; }
        public int? IDLIBERARDESIGN { get; set; }
        public int? VOLUME { get; set; }
        public decimal? QUANTIDADE { get; set; }
        public decimal? QUANTIDADEPRODUZIDA { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public string CODSTATUSPROD { get; set; }
        public decimal? VALORCLICHE { get; set; }

        public int IDEMP { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public string CODSTATUSMOV { get; set; }
        public string SERIE1 { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string NOMEVENDEDOR { get; set; }

        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODUND { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        /// <summary>
        /// IDPRODCOV, IDPRODINSULMO and IDPRODCAIXA are all int?, and nothing here requires any of
        /// them to be set.
        /// </summary>
        public int? IDPRODCOV { get; set; }
        public int? IDPRODINSULMO { get; set; }
        public int? IDPRODCAIXA { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDCATEGORIA { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public string DESCPRODCLASSE { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public string DESCPAPELGRAMATURA { get; set; }
        public string DESCTIPOPRAZOENTREGA { get; set; }
        /// <summary>
        /// GERABOLETO is a plain bool and reads false when not set, so a missing value cannot be
        /// told apart from false.
        /// </summary>
        public bool GERABOLETO { get; set; }
    }
}
