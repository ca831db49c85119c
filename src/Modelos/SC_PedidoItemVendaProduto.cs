/*
 * Flat row for one item line, pairing IDPED and IDSEQITEM with product, client, city and IDEDICAO
 * descriptive fields plus quantities and money values. Only TAMANHO is computed, building a size
 * text from ALTURA and LARGURA; all other members are plain storage.
 */
namespace CamadaDados.Modelos
{
    public class SC_PedidoItemVendaProduto
    {
        /// <summary>
        /// Formats each dimension with "N0" in the current culture, so values are rounded to whole
        /// numbers and may get thousands separators; a null side adds no text because concatenating
        /// null adds nothing. Example: ALTURA 30.4 and LARGURA 20.6 give "30x21"; ALTURA null and
        /// LARGURA 15 give "x15"; both null give "x".
        /// </summary>
        public string TAMANHO { get { return (ALTURA.HasValue ? ALTURA.GetValueOrDefault().ToString("N0") : null) + "x" + (LARGURA.HasValue ? LARGURA.GetValueOrDefault().ToString("N0") : null); } }
        /// <summary>
        /// IDCLIENTE is a non-nullable int here, so a row with no client value reads 0.
        /// </summary>
        public int IDCLIENTE { get; set; }
        public int? IDSEGMENTO { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMEBAIRRO { get; set; }
        public int? IDCIDADE { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public int? IDVEN { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string NOMEEDICAO { get; set; }
        public int? CODARQUIVOEDICAO { get; set; }
        public string DESCEDICAODESTINOPADRAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODUND { get; set; }
        public int? IDPAPEL { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDCATEGORIA { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public decimal? MULTIPLO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public int? IDPRODINSULMO { get; set; }
        public string DESCPRODCLASSE { get; set; }
        public bool? ISBALCAO { get; set; }
        public bool? ISREVENDA { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public string DESCPAPEL { get; set; }


        public int IDEMP { get; set; }
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int? VOLUME { get; set; }
        public decimal? PRECOUNITARIOINICIAL { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public decimal? QUANTIDADE { get; set; }
        public decimal? QUANTPRODUZIDA { get; set; }
        public decimal? QUANTIDADEAFATURAR { get; set; }
        public string CODSTATUSPROD { get; set; }
        public decimal? VALORDESCONTO { get; set; }
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORCLICHE { get; set; }
        public decimal? VALORIPI { get; set; }
        public decimal? VALORICMSST { get; set; }
        /// <summary>
        /// These three totals are non-nullable decimals, unlike the nullable amounts above, so
        /// unassigned values read 0.
        /// </summary>
        public decimal VALORBRUTO { get; set; }
        public decimal VALORFINANCEIRO { get; set; }
        public decimal VALORLIQUIDO { get; set; }

    }
}
