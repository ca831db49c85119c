/*
 * Holds one flat set of values with no logic beyond one computed property: ids, descriptive
 * strings, prices, quantities and a long run of per-tax BASE, ALIQ and VALOR decimals. Only
 * PESOTOTAL is derived, from QUANTIDADE and PESOLIQUIDO on each read. Every other value is a plain
 * auto-property that nothing here recomputes or cross-checks. IDEMP, IDNOTA, IDSEQITEM, IDPROD and
 * IDEDICAO are the only non-nullable ints, and nearly everything else reads null when unset.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaItem
    {
        /// <summary>
        /// This is get-only, so it cannot be assigned and is never stored; each read rebuilds it
        /// from the current QUANTIDADE and PESOLIQUIDO.
        /// </summary>
        public decimal? PESOTOTAL
        {
            get
            {
                // Each value is read once into a local, so the null test and the product below use
                // the same pair of values.
                var qtd       = QUANTIDADE;
                var pesoLiq   = PESOLIQUIDO;
                // The result is null when either input is null; otherwise it is their product.
                // QUANTIDADE 12 and PESOLIQUIDO 0.25 give 3.00, while QUANTIDADE 0 gives 0, not
                // null. Decimal multiplication throws OverflowException when the product exceeds
                // the decimal range.
                return (qtd != null && pesoLiq != null)
                    ? (decimal?)(qtd.Value * pesoLiq.Value) : default(decimal?);
            }
        }

        public string NOMEEMPRESA { get; set; }
        public string NOMEEDICAO { get; set; }
        public int? CODARQUIVOEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODUND { get; set; }
        public string CODIGOPROD { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDLOCALESTOQUE { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public decimal? MULTIPLOPROD { get; set; }
        public int? IDPRODTRIBUTACAO { get; set; }
        public string NUMERONOTA { get; set; }
        public int? IDTRA { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        /// <summary>
        /// These five ints are not nullable, so an unset instance reads 0 for IDEMP, IDNOTA,
        /// IDSEQITEM, IDPROD and IDEDICAO.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int? VOLUME { get; set; }
        public int? IDNAT { get; set; }
        /// <summary>
        /// PRECOUNITARIOINICIAL and PRECOUNITARIO are stored separately, and nothing here relates
        /// one to the other.
        /// </summary>
        public decimal? PRECOUNITARIOINICIAL { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public decimal? QUANTIDADE { get; set; }
        /// <summary>
        /// PESOTOTAL uses QUANTIDADE only, so changing QUANTIDADEAFATURAR does not change the
        /// computed weight.
        /// </summary>
        public decimal? QUANTIDADEAFATURAR { get; set; }
        public decimal? VALORDESCONTO { get; set; }
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORCLICHE { get; set; }
        /// <summary>
        /// Each tax group pairs int? ids with separate BASE, ALIQ and VALOR decimals. Nothing here
        /// computes a VALOR from its BASE and ALIQ, so whoever sets them must keep them consistent.
        /// </summary>
        public int? IDPISALIQ { get; set; }
        public int? IDPISBASE { get; set; }
        public decimal? ALIQPIS { get; set; }
        public decimal? VALORPIS { get; set; }
        public int? IDCOFINSALIQ { get; set; }
        public int? IDCOFINSBASE { get; set; }
        public decimal? ALIQCOFINS { get; set; }
        public decimal? VALORCOFINS { get; set; }
        public int? IDIPIALIQ { get; set; }
        public int? IDIPIBASE { get; set; }
        public decimal? BASEIPI { get; set; }
        public decimal? ALIQIPI { get; set; }
        public decimal? VALORIPI { get; set; }
        public int? IDICMSALIQ { get; set; }
        public int? IDICMSBASE { get; set; }
        public decimal? BASEICMS { get; set; }
        public decimal? ALIQICMS { get; set; }
        public decimal? VALORICMS { get; set; }
        public int? IDISSALIQ { get; set; }
        public int? IDISSBASE { get; set; }
        public decimal? BASEISS { get; set; }
        public decimal? ALIQISS { get; set; }
        public decimal? VALORISS { get; set; }
        public int? IDIRRFALIQ { get; set; }
        public int? IDIRRFBASE { get; set; }
        public decimal? BASEISSRF { get; set; }
        public decimal? ALIQISSRF { get; set; }
        public decimal? VALORISSRF { get; set; }
        public decimal? BASEIRRF { get; set; }
        public decimal? ALIQIRRF { get; set; }
        public decimal? VALORIRRF { get; set; }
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
        /// BASEPIS and BASECOFINS are declared apart from the other PIS and COFINS properties; the
        /// order of declaration has no effect on behavior.
        /// </summary>
        public decimal? BASEPIS { get; set; }
        public decimal? BASECOFINS { get; set; }
        public decimal? BASEICMSST { get; set; }
        public decimal? ALIQICMSST { get; set; }
        public decimal? VALORICMSST { get; set; }
        /// <summary>
        /// CFOP and CST are free strings; no length or format is enforced here.
        /// </summary>
        public string CFOP { get; set; }
        public string CST { get; set; }
        public decimal? ALIQPISRF { get; set; }
        public decimal? VALORPISRF { get; set; }
        public decimal? ALIQCOFINSRF { get; set; }
        public decimal? VALORCOFINSRF { get; set; }
        public decimal? ALIQCSLLRF { get; set; }
        public decimal? VALORCSLLRF { get; set; }
    }
}
