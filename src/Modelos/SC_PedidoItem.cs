/*
 * Holds one order line as settable properties with no behaviour. The first block carries joined
 * descriptive values. The second carries the line's own columns: identifiers, prices, quantities,
 * charges and tax groups. Nothing in the class computes or checks any of them.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Order line with company, edition, product, order and production status data joined in.
    /// </summary>
    public class SC_PedidoItem
    {
        /// <summary>
        /// The joined fields are strings or nullable numbers except ISBOBINA, a plain bool that
        /// reads false when unset.
        /// </summary>
        public string NOMEEMPRESA { get; set; }
        public string NOMEEDICAO { get; set; }
        public int? CODARQUIVOEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODUND { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDCATEGORIA { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public string DESCPRODCLASSE { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public bool ISBOBINA { get; set; }
        public string DESCPAPELGRAMATURA { get; set; }
        public string NUMEROPED { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public string DESCSTATUSPRODITEM { get; set; }

        /// <summary>
        /// IDEMP, IDPED, IDSEQITEM, IDPROD, IDEDICAO and IDNAT are non-nullable, so an unfilled
        /// instance reports 0 for each instead of null.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int? VOLUME { get; set; }
        /// <summary>
        /// PRECOUNITARIOINICIAL and PRECOUNITARIO are stored independently; neither is computed
        /// from the other here.
        /// </summary>
        public decimal? PRECOUNITARIOINICIAL { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        /// <summary>
        /// All quantity fields are decimal?, and C# arithmetic on them propagates null. For
        /// example, QUANTIDADE 10 minus a null QUANTPRODUZIDA gives null, not 10.
        /// </summary>
        public decimal? QUANTIDADE { get; set; }
        public decimal? QUANTPRODUZIDA { get; set; }
        public decimal? QUANTFATURARESTOQUE { get; set; }
        public decimal? QUANTIDADEAFATURAR { get; set; }
        public string CODSTATUSPROD { get; set; }
        public decimal? VALORDESCONTO { get; set; }
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORCLICHE { get; set; }
        public int? IDLIBERARDESIGN { get; set; }
        public DateTime? DATALIBERADESIGN { get; set; }
        public DateTime? DATALIBERAPRODUCAO { get; set; }
        public int IDNAT { get; set; }
        /// <summary>
        /// PIS and COFINS share the single BASEPISCOFINS field, while IPI, ICMS, ISS, ISSRF and
        /// IRRF each have their own BASE, ALIQ and VALOR trio.
        /// </summary>
        public decimal? BASEPISCOFINS { get; set; }
        public decimal? ALIQPIS { get; set; }
        public decimal? VALORPIS { get; set; }
        public decimal? ALIQCOFINS { get; set; }
        public decimal? VALORCOFINS { get; set; }
        public decimal? BASEIPI { get; set; }
        public decimal? ALIQIPI { get; set; }
        public decimal? VALORIPI { get; set; }
        public decimal? BASEICMS { get; set; }
        public decimal? ALIQICMS { get; set; }
        public decimal? VALORICMS { get; set; }
        public decimal? BASEISS { get; set; }
        public decimal? ALIQISS { get; set; }
        public decimal? VALORISS { get; set; }
        public decimal? BASEISSRF { get; set; }
        public decimal? ALIQISSRF { get; set; }
        public decimal? VALORISSRF { get; set; }
        public decimal? BASEIRRF { get; set; }
        public decimal? ALIQIRRF { get; set; }
        public decimal? VALORIRRF { get; set; }
        /// <summary>
        /// The freight tax values and the ICMS destination fields have no base field of their own
        /// in this class.
        /// </summary>
        public decimal? VALORICMSFRETE { get; set; }
        public decimal? VALORPISFRETE { get; set; }
        public decimal? VALORCOFINSFRETE { get; set; }
        public decimal? ALIQINTERNAICMSDESTINO { get; set; }
        public decimal? ALIQPARTICMSDESTINO { get; set; }
        public decimal? VALORPARTICMSORIGEM { get; set; }
        public decimal? VALORPARTICMSDESTINO { get; set; }
        public decimal? ALIQFCP { get; set; }
        public decimal? VALORFCP { get; set; }
        /// <summary>
        /// ISBALCAO is a plain bool here, while SC_PedidoFaturar declares it bool?, so code copying
        /// between them must decide what a null becomes.
        /// </summary>
        public bool ISBALCAO { get; set; }
    }
}
