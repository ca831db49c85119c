/*
 * Holds one line of a quote: the product and edition, volume, quantities and prices, then base,
 * rate and value fields for a range of taxes, retained and substitution amounts, fiscal code
 * strings and three required totals. IDEMP and IDORC tie the line back to its ORCAMENTO, and
 * IDSEQITEM sits beside them to tell lines apart. No value in the class is computed from another;
 * each figure is stored as it is set.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class ORCAMENTOITEM
    {
        /// <summary>
        /// Two separate sets of ITEMOUTROSVALORES are kept for the same related type, and each
        /// starts empty so additions need no null check.
        /// </summary>
        public ORCAMENTOITEM()
        {
            this.ITEMOUTROSVALORES = new HashSet<ITEMOUTROSVALORES>();
            this.ITEMOUTROSVALORES1 = new HashSet<ITEMOUTROSVALORES>();
        }
    
        public int IDEMP { get; set; }
        public int IDORC { get; set; }
        /// <summary>
        /// IDSEQITEM, IDPROD and IDEDICAO are plain ints, so a new item holds 0 in each until they
        /// are set.
        /// </summary>
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        /// <summary>
        /// Both price fields are nullable and independent; setting one never changes the other.
        /// </summary>
        public Nullable<decimal> PRECOUNITARIOINICIAL { get; set; }
        public Nullable<decimal> PRECOUNITARIO { get; set; }
        /// <summary>
        /// QUANTIDADE, QUANTPRODUZIDA and QUANTIDADEAFATURAR are separate nullable decimals, and
        /// nothing here relates one to another or bounds them.
        /// </summary>
        public Nullable<decimal> QUANTIDADE { get; set; }
        public Nullable<decimal> QUANTPRODUZIDA { get; set; }
        public Nullable<decimal> QUANTIDADEAFATURAR { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }
        public Nullable<decimal> VALORFRETE { get; set; }
        public Nullable<decimal> VALORCLICHE { get; set; }
        /// <summary>
        /// IDNAT is repeated on each item as a plain int, apart from the header's own IDNAT, so the
        /// two can hold different values.
        /// </summary>
        public int IDNAT { get; set; }
        /// <summary>
        /// From here on most taxes are stored as base, rate and value fields, but the class never
        /// multiplies or checks them, so a value need not match its base and rate.
        /// </summary>
        public Nullable<decimal> BASEPISCOFINS { get; set; }
        public Nullable<decimal> ALIQPIS { get; set; }
        public Nullable<decimal> VALORPIS { get; set; }
        public Nullable<decimal> ALIQCOFINS { get; set; }
        public Nullable<decimal> VALORCOFINS { get; set; }
        public Nullable<decimal> BASEIPI { get; set; }
        public Nullable<decimal> ALIQIPI { get; set; }
        public Nullable<decimal> VALORIPI { get; set; }
        public Nullable<decimal> BASEICMS { get; set; }
        public Nullable<decimal> ALIQICMS { get; set; }
        public Nullable<decimal> VALORICMS { get; set; }
        public Nullable<decimal> BASEISS { get; set; }
        public Nullable<decimal> ALIQISS { get; set; }
        public Nullable<decimal> VALORISS { get; set; }
        public Nullable<decimal> BASEISSRF { get; set; }
        public Nullable<decimal> ALIQISSRF { get; set; }
        public Nullable<decimal> VALORISSRF { get; set; }
        public Nullable<decimal> BASEIRRF { get; set; }
        public Nullable<decimal> ALIQIRRF { get; set; }
        public Nullable<decimal> VALORIRRF { get; set; }
        /// <summary>
        /// The freight-related tax values are stored apart from VALORFRETE and are not derived from
        /// it here.
        /// </summary>
        public Nullable<decimal> VALORICMSFRETE { get; set; }
        public Nullable<decimal> VALORPISFRETE { get; set; }
        public Nullable<decimal> VALORCOFINSFRETE { get; set; }
        public Nullable<decimal> ALIQINTERNAICMSDESTINO { get; set; }
        public Nullable<decimal> ALIQPARTICMSDESTINO { get; set; }
        public Nullable<decimal> VALORPARTICMSORIGEM { get; set; }
        public Nullable<decimal> VALORPARTICMSDESTINO { get; set; }
        public Nullable<decimal> ALIQFCP { get; set; }
        public Nullable<decimal> VALORFCP { get; set; }
        /// <summary>
        /// ISBALCAO here is a plain bool, unlike the nullable flag of the same name on ORCAMENTO,
        /// so an item defaults to false.
        /// </summary>
        public bool ISBALCAO { get; set; }
        /// <summary>
        /// MODBASEST is a nullable int code whose values are not interpreted in this class.
        /// </summary>
        public Nullable<int> MODBASEST { get; set; }
        public Nullable<decimal> ALIQMVAST { get; set; }
        public Nullable<decimal> BASEICMSST { get; set; }
        public Nullable<decimal> ALIQICMSST { get; set; }
        public Nullable<decimal> VALORICMSST { get; set; }
        public Nullable<decimal> ALIQST { get; set; }
        public Nullable<decimal> BASEICMSSTRET { get; set; }
        public Nullable<decimal> VALORICMSSTRET { get; set; }
        public Nullable<decimal> BASEFCPSTRET { get; set; }
        public Nullable<decimal> ALIQFCPSTRET { get; set; }
        public Nullable<decimal> VALORFCPSTRET { get; set; }
        public Nullable<decimal> ALIQREDBASEICMSEFET { get; set; }
        public Nullable<decimal> BASEICMSEFET { get; set; }
        public Nullable<decimal> VALORICMSEFET { get; set; }
        public Nullable<decimal> ALIQICMSEFET { get; set; }
        /// <summary>
        /// CFOP, CST, CSTIPI and CODENQUADRAMENTOIPI are strings, so leading zeros in these codes
        /// are kept.
        /// </summary>
        public string CFOP { get; set; }
        public string CST { get; set; }
        public Nullable<decimal> ALIQPISRF { get; set; }
        public Nullable<decimal> VALORPISRF { get; set; }
        public Nullable<decimal> ALIQCOFINSRF { get; set; }
        public Nullable<decimal> VALORCOFINSRF { get; set; }
        public Nullable<decimal> ALIQCSLLRF { get; set; }
        public Nullable<decimal> VALORCSLLRF { get; set; }
        public string CSTIPI { get; set; }
        public string CODENQUADRAMENTOIPI { get; set; }
        public Nullable<decimal> REDUCAOBASEICMS { get; set; }
        /// <summary>
        /// The three totals are non-nullable decimals, unlike the header's nullable ones, so a new
        /// item holds 0 in each until set.
        /// </summary>
        public decimal VALORBRUTO { get; set; }
        public decimal VALORFINANCEIRO { get; set; }
        public decimal VALORLIQUIDO { get; set; }
    
        public virtual ICollection<ITEMOUTROSVALORES> ITEMOUTROSVALORES { get; set; }
        public virtual ICollection<ITEMOUTROSVALORES> ITEMOUTROSVALORES1 { get; set; }
        /// <summary>
        /// ORCAMENTO, EDICAO and PRODUTO are single references beside the IDORC, IDEDICAO and
        /// IDPROD keys, and this class does not keep a reference and its key in step.
        /// </summary>
        public virtual ORCAMENTO ORCAMENTO { get; set; }
        public virtual EDICAO EDICAO { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
    }
}
