/*
 * Carries one row of product, edition, classification and quantity columns keyed by IDPROD and
 * IDEDICAO. Every member is an auto-property, so SALDO, SALDOAPURADO and QUANTREQUISICAOPENDENTE
 * are stored as supplied, not worked out from each other.
 */
namespace CamadaDados.Modelos
{
    public class SC_EstoqueConferencia
    {
        public decimal? ORDENADOR { get; set; }
        public string AGRUPADOR { get; set; }
        public decimal? SALDOAPURADO { get; set; }
        public int IDPROD { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        /// <summary>
        /// MULTIPLO is only stored; no member uses it to round or check quantities.
        /// </summary>
        public decimal? MULTIPLO { get; set; }
        public int? IDCLASSE { get; set; }
        public string PRODCLASSEDESC { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public string CODIGOPROD { get; set; }
        public string PRODPAPELGRAMATURADESC { get; set; }
        public int IDEDICAO { get; set; }
        public string NOMEEDICAO { get; set; }
        public int? IDARQUIVOEDICAO { get; set; }
        public decimal? SALDO { get; set; }
        public int? IDLOCALESTOQUE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public decimal? QUANTREQUISICAOPENDENTE { get; set; }
    }
}
