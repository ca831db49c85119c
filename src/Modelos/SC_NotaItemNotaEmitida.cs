/*
 * Data holder for an issued note's item line: identifiers, prices, quantities and one base, rate
 * and value group for each tax, with optional id pairs. Apart from CFOP and CFOPNATUREZA, all
 * members are auto-properties, and no tax value is computed from its base and rate here. CFOP
 * depends on CFOPNATUREZA, which in turn reads ISNOTASERVICO and CODNAT. An item-level code
 * therefore takes precedence over one derived from the nature code.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaItemNotaEmitida
    {


        /// <summary>
        /// Returns CFOPITEM when it is not null and otherwise falls back to CFOPNATUREZA. An empty
        /// CFOPITEM is still non-null, so it is returned as is instead of falling back.
        /// </summary>
        public string CFOP
        {
            get { return CFOPITEM == null ? CFOPNATUREZA : CFOPITEM; }
        }
        public string NOMECLIENTE { get; set; }
        public string CFOPNATUREZA
        {
            // A service note always gives "Serviço". Otherwise a CODNAT longer than 5 characters
            // is cut to its first 5; for example, "5102AB" becomes "5102A". A shorter code is
            // returned unchanged. A null CODNAT makes the `?.Length > 5` test false, so null is
            // returned.
            get { return (ISNOTASERVICO == true) ? "Serviço" : (this.CODNAT?.Length > 5) ? this.CODNAT.Substring(0, 5) : this.CODNAT; }
        }
        /// <summary>
        /// Raw code that CFOPNATUREZA trims. It is read only when ISNOTASERVICO is false.
        /// </summary>
        public string CODNAT { get; set; }
    
        public string NOMEEMPRESA { get; set; }
    
        public string NOMEFANTASIAPRODUTO { get; set; }
    
        public Nullable<int> IDCLIENTE { get; set; }
    
        /// <summary>
        /// IDSTATUSTRANSMISSAO is a non-nullable int here, so an unset value is zero rather than
        /// null.
        /// </summary>
        public int IDSTATUSTRANSMISSAO { get; set; }
    
        public string NUMERONOTA { get; set; }
    
        public string CHAVEACESSO { get; set; }
    
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }

        public Nullable<decimal> VALORBRUTOPEDIDO { get; set; }

        public Nullable<decimal> VALORLIQUIDOPEDIDO { get; set; }
    
        public int IDEMP { get; set; }
    
        public int IDNOTA { get; set; }
    
        public int IDSEQITEM { get; set; }
    
        public int IDPROD { get; set; }
    
        public int IDEDICAO { get; set; }
    
        public Nullable<int> VOLUME { get; set; }
    
        public Nullable<int> IDNAT { get; set; }
    
        public Nullable<decimal> PRECOUNITARIOINICIAL { get; set; }
    
        public Nullable<decimal> PRECOUNITARIO { get; set; }
    
        public Nullable<decimal> QUANTIDADE { get; set; }
    
        public Nullable<decimal> QUANTIDADEAFATURAR { get; set; }
    
        public Nullable<decimal> VALORDESCONTO { get; set; }
    
        public Nullable<decimal> VALORFRETE { get; set; }
    
        public Nullable<decimal> VALORCLICHE { get; set; }
    
        /// <summary>
        /// Each tax below follows the same layout: optional rate and base ids, then base, rate and
        /// value amounts. The properties are independent, so the values must be filled consistently
        /// by the caller.
        /// </summary>
        public Nullable<int> IDPISALIQ { get; set; }
    
        public Nullable<int> IDPISBASE { get; set; }
    
        public Nullable<decimal> ALIQPIS { get; set; }
    
        public Nullable<decimal> VALORPIS { get; set; }
    
        public Nullable<int> IDCOFINSALIQ { get; set; }
    
        public Nullable<int> IDCOFINSBASE { get; set; }
    
        public Nullable<decimal> ALIQCOFINS { get; set; }
    
        public Nullable<decimal> VALORCOFINS { get; set; }
    
        public Nullable<int> IDIPIALIQ { get; set; }
    
        public Nullable<int> IDIPIBASE { get; set; }
    
        public Nullable<decimal> BASEIPI { get; set; }
    
        public Nullable<decimal> ALIQIPI { get; set; }
    
        public Nullable<decimal> VALORIPI { get; set; }
    
        public Nullable<int> IDICMSALIQ { get; set; }
    
        public Nullable<int> IDICMSBASE { get; set; }
    
        public Nullable<decimal> BASEICMS { get; set; }
    
        public Nullable<decimal> ALIQICMS { get; set; }
    
        public Nullable<decimal> VALORICMS { get; set; }
    
        public Nullable<int> IDISSALIQ { get; set; }
    
        public Nullable<int> IDISSBASE { get; set; }
    
        public Nullable<decimal> BASEISS { get; set; }
    
        public Nullable<decimal> ALIQISS { get; set; }
    
        public Nullable<decimal> VALORISS { get; set; }
    
        public Nullable<int> IDIRRFALIQ { get; set; }
    
        public Nullable<int> IDIRRFBASE { get; set; }
    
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
    
        public Nullable<decimal> BASEPIS { get; set; }
    
        public Nullable<decimal> BASECOFINS { get; set; }
    
        public Nullable<decimal> BASEICMSST { get; set; }
    
        public Nullable<decimal> ALIQICMSST { get; set; }
    
        public Nullable<decimal> VALORICMSST { get; set; }
    
        /// <summary>
        /// Item-level code. When it is non-null, CFOP returns it and ignores the nature code.
        /// </summary>
        public string CFOPITEM { get; set; }
    
        public string CST { get; set; }
    
        public Nullable<decimal> ALIQPISRF { get; set; }
    
        public Nullable<decimal> VALORPISRF { get; set; }
    
        public Nullable<decimal> ALIQCOFINSRF { get; set; }
    
        public Nullable<decimal> VALORCOFINSRF { get; set; }
    
        public Nullable<decimal> ALIQCSLLRF { get; set; }
    
        public Nullable<decimal> VALORCSLLRF { get; set; }
    
        /// <summary>
        /// VALORBRUTO, VALORFINANCEIRO and VALORLIQUIDO are non-nullable decimals that read 0 when
        /// unset. The header-level values above are nullable.
        /// </summary>
        public decimal VALORBRUTO { get; set; }
    
        public decimal VALORFINANCEIRO { get; set; }
    
        public decimal VALORLIQUIDO { get; set; }
    
        /// <summary>
        /// Plain bool, so an unset value is false. CFOPNATUREZA then takes its CODNAT branch
        /// instead of returning "Serviço".
        /// </summary>
        public bool ISNOTASERVICO { get; set; }
    
        public SC_NotaItemNotaEmitida()
        {

        }
    }
}
