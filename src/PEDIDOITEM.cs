/*
 * Holds one order line's stored figures: references to company, order, product and edition, a
 * production status code, release dates, quantities, prices and a long run of tax amounts, ending
 * in three required totals. Nothing here computes anything, so every value is exactly what the
 * caller or loader assigned. Its related objects sit in virtual properties: single references
 * start null, while both collections start empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PEDIDOITEM
    {
        /// <summary>
        /// The two collections are created empty so code can call Add or iterate at once without a
        /// null check. HashSet uses reference equality unless Equals is overridden on the element
        /// type, so adding the same ITEMOUTROSVALORES instance twice keeps one copy.
        /// </summary>
        public PEDIDOITEM()
        {
            this.ITEMOUTROSVALORES = new HashSet<ITEMOUTROSVALORES>();
            this.FATURARHOJE = new HashSet<FATURARHOJE>();
        }
    
        /// <summary>
        /// These ids are non-nullable ints, so an unset one reads as 0 rather than null and cannot
        /// be told apart from a real 0.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public int IDNAT { get; set; }
        public Nullable<int> IDLIBERARDESIGN { get; set; }
        public bool ISBALCAO { get; set; }
        /// <summary>
        /// Shares name and type with PEDITEMSTATUSPROD.CODSTATUSPROD; the matching status object is
        /// reachable through the PEDITEMSTATUSPROD property.
        /// </summary>
        public string CODSTATUSPROD { get; set; }
        public Nullable<System.DateTime> DATALIBERADESIGN { get; set; }
        public Nullable<System.DateTime> DATALIBERAPRODUCAO { get; set; }
        /// <summary>
        /// Nullable decimals from here on default to null. C# lifted arithmetic turns any sum or
        /// product with a null operand into null, e.g. PRECOUNITARIO 12.50m times QUANTIDADE null
        /// gives null, not 0, so use ?? 0m or GetValueOrDefault() before totalling.
        /// </summary>
        public Nullable<decimal> PRECOUNITARIOINICIAL { get; set; }
        public Nullable<decimal> PRECOUNITARIO { get; set; }
        public Nullable<decimal> QUANTIDADE { get; set; }
        public Nullable<decimal> QUANTPRODUZIDA { get; set; }
        public Nullable<decimal> QUANTFATURARESTOQUE { get; set; }
        public Nullable<decimal> QUANTIDADEAFATURAR { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }
        public Nullable<decimal> VALORFRETE { get; set; }
        public Nullable<decimal> VALORCLICHE { get; set; }
        /// <summary>
        /// Tax fields come in BASE, ALIQ and VALOR groups per suffix; each is set independently, so
        /// VALOR is not derived from BASE and ALIQ inside this class.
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
        /// Unlike its decimal neighbours, MODBASEST is a nullable int.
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
        public Nullable<decimal> ALIQICMSEFET { get; set; }
        public Nullable<decimal> VALORICMSEFET { get; set; }
        /// <summary>
        /// Stored as free strings; no length or format is enforced here.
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
        /// These three totals are non-nullable and default to 0m, so unlike the tax fields they can
        /// be summed directly.
        /// </summary>
        public decimal VALORBRUTO { get; set; }
        public decimal VALORFINANCEIRO { get; set; }
        public decimal VALORLIQUIDO { get; set; }
    
        /// <summary>
        /// Navigation properties are virtual, so a subclass can override how they are read or set.
        /// </summary>
        public virtual EDICAO EDICAO { get; set; }
        public virtual ICollection<ITEMOUTROSVALORES> ITEMOUTROSVALORES { get; set; }
        public virtual LIBERARDESIGN LIBERARDESIGN { get; set; }
        public virtual PEDIDO PEDIDO { get; set; }
        public virtual PEDITEMSTATUSPROD PEDITEMSTATUSPROD { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
        public virtual ICollection<FATURARHOJE> FATURARHOJE { get; set; }
    }
}
