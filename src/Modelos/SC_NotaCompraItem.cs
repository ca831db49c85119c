/*
 * Holds one purchase invoice item as settable properties and does no conversion or tax arithmetic
 * itself. The non-nullable integers IDEMP, IDNOTACOMPRA and IDSEQITEM read 0 when unset, while
 * almost every other number is nullable.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Purchase invoice item with product, simple product and financial nature data joined in.
    /// </summary>
    public class SC_NotaCompraItem
    {
        /// <summary>
        /// ISINVENTARIAVEL is bool?, so a missing value stays null instead of reading as false.
        /// </summary>
        public string DESCNATUREZAFINANCEIRA { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string CODUNDPROD { get; set; }
        public bool? ISINVENTARIAVEL { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string DESCFORMAFISCAL { get; set; }
        public string NOMEPRODUTOSIMPLES { get; set; }

        public int IDEMP { get; set; }
        public int IDNOTACOMPRA { get; set; }
        public int IDSEQITEM { get; set; }
        /// <summary>
        /// IDPROD and IDPRODSIMPLES are both nullable, and nothing here requires one of them or
        /// forbids setting both.
        /// </summary>
        public int? IDPROD { get; set; }
        public int? IDPRODSIMPLES { get; set; }
        public int? IDNATFIN { get; set; }
        /// <summary>
        /// The SEFAZ-suffixed price and quantity sit beside CONVERTIDA counterparts; the class
        /// stores each as given and does not derive one from the other through MULTIPLOCONVERSAO.
        /// </summary>
        public string CODPRODSEFAZ { get; set; }
        public string NOMEPRODUTOSEFAZ { get; set; }
        public string CFOP { get; set; }
        public string NCM { get; set; }
        public decimal? PRECOUNITARIOSEFAZ { get; set; }
        public decimal? PRECOUNITARIOCONVERTIDA { get; set; }
        public decimal? QUANTIDADESEFAZ { get; set; }
        public decimal? QUANTIDADECONVERTIDA { get; set; }
        public string UNIDADECOMERCIAL { get; set; }
        public decimal? MULTIPLOCONVERSAO { get; set; }
        /// <summary>
        /// Each charge is decimal?, so null and 0 stay distinct. A sum over items must handle null
        /// explicitly: in C#, 10 + a null decimal? gives null, not 10.
        /// </summary>
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORSEGURO { get; set; }
        public decimal? VALORDESCONTO { get; set; }
        public decimal? VALOROUTROS { get; set; }
        public decimal? VALORCTRC { get; set; }
        /// <summary>
        /// Each tax appears as a BASE, ALIQ and VALOR group. An int? CST field precedes the groups
        /// for PIS, COFINS, IPI and ICMS only. The ISS, ISSRF, ICMSST, FCP and FCPST groups carry
        /// no CST field.
        /// </summary>
        public int? CSTPIS { get; set; }
        public decimal? BASEPIS { get; set; }
        public decimal? ALIQPIS { get; set; }
        public decimal? VALORPIS { get; set; }
        public int? CSTCOFINS { get; set; }
        public decimal? BASECOFINS { get; set; }
        public decimal? ALIQCOFINS { get; set; }
        public decimal? VALORCOFINS { get; set; }
        public int? CSTIPI { get; set; }
        public decimal? BASEIPI { get; set; }
        public decimal? ALIQIPI { get; set; }
        public decimal? VALORIPI { get; set; }
        public int? CSTICMS { get; set; }
        public decimal? BASEICMS { get; set; }
        public decimal? ALIQICMS { get; set; }
        public decimal? VALORICMS { get; set; }
        public decimal? BASEISS { get; set; }
        public decimal? ALIQISS { get; set; }
        public decimal? VALORISS { get; set; }
        public decimal? BASEISSRF { get; set; }
        public decimal? ALIQISSRF { get; set; }
        public decimal? VALORISSRF { get; set; }
        public decimal? BASEICMSST { get; set; }
        public decimal? ALIQICMSST { get; set; }
        public decimal? VALORICMSST { get; set; }
        public decimal? BASEFCP { get; set; }
        public decimal? ALIQFCP { get; set; }
        public decimal? VALORFCP { get; set; }
        public decimal? BASEFCPST { get; set; }
        public decimal? ALIQFCPST { get; set; }
        public decimal? VALORFCPST { get; set; }
    }
}
