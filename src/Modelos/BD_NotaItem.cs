/*
 * Holds one item row of a nota as plain settable properties: identifiers, prices and quantities,
 * then groups of base, rate and value figures for each tax, fiscal codes, and three non-nullable
 * amounts at the end. It has no logic and no constructor. RL_NotaItem wraps an instance and
 * republishes each property read-only, next to descriptions taken from product, edition and status
 * objects. Most numeric properties are nullable, so an absent figure stays null instead of
 * becoming zero.
 */
namespace CamadaDados.Modelos
{
    public class BD_NotaItem
    {
        /// <summary>
        /// RL_NotaItem republishes IDNOTA under the name IDPED, so code reading the wrapper must
        /// look for that name rather than IDNOTA.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int? VOLUME { get; set; }
        /// <summary>
        /// Two unit prices are kept side by side. Nothing in this class derives one from the other,
        /// so each must be set on its own.
        /// </summary>
        public decimal? PRECOUNITARIOINICIAL { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public decimal? QUANTIDADE { get; set; }
        public decimal? QUANTPRODUZIDA { get; set; }
        public decimal? QUANTIDADEAFATURAR { get; set; }
        public decimal? VALORDESCONTO { get; set; }
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORCLICHE { get; set; }
        /// <summary>
        /// Only a code is stored here. Its description comes from a separate status object held by
        /// RL_NotaItem, and the two are not kept in step by this class.
        /// </summary>
        public string CODSTATUSPROD { get; set; }
        public int IDNAT { get; set; }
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
        public int? MODBASEST { get; set; }
        public decimal? ALIQMVAST { get; set; }
        public decimal? BASEICMSST { get; set; }
        public decimal? ALIQICMSST { get; set; }
        public decimal? VALORICMSST { get; set; }
        public decimal? BASEISS { get; set; }
        public decimal? ALIQISS { get; set; }
        public decimal? VALORISS { get; set; }
        public decimal? ALIQST { get; set; }
        public decimal? BASEICMSSTRET { get; set; }
        public decimal? VALORICMSSTRET { get; set; }
        public decimal? BASEFCPSTRET { get; set; }
        public decimal? ALIQFCPSTRET { get; set; }
        public decimal? VALORFCPSTRET { get; set; }
        public decimal? ALIQREDBASEICMSEFET { get; set; }
        public decimal? BASEICMSEFET { get; set; }
        public decimal? ALIQICMSEFET { get; set; }
        public decimal? VALORICMSEFET { get; set; }
        public string CFOP { get; set; }
        public string CST { get; set; }
        public decimal? BASEISSRF { get; set; }
        public decimal? ALIQISSRF { get; set; }
        public decimal? VALORISSRF { get; set; }
        public decimal? BASEIRRF { get; set; }
        public decimal? ALIQIRRF { get; set; }
        public decimal? VALORIRRF { get; set; }
        public decimal? ALIQPISRF { get; set; }
        public decimal? VALORPISRF { get; set; }
        public decimal? ALIQCOFINSRF { get; set; }
        public decimal? VALORCOFINSRF { get; set; }
        public decimal? ALIQCSLLRF { get; set; }
        public decimal? VALORCSLLRF { get; set; }
        public decimal? REDUCAOBASEICMS { get; set; }
        /// <summary>
        /// These three amounts are non-nullable and have no initializer, so a new row reads 0 for
        /// each, unlike the nullable figures above.
        /// </summary>
        public decimal VALORBRUTO { get; set; }
        public decimal VALORFINANCEIRO { get; set; }
        public decimal VALORLIQUIDO { get; set; }
    }
}
