/*
 * Holds one row of customer, edition and product data with a nullable opening balance, entries,
 * and confirmed and pending outputs; no closing balance is stored or derived here, so readers must
 * compute one.
 */
namespace CamadaDados.Modelos
{
    public class SC_EstoquePrensa
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public int IDEDICAO { get; set; }
        public int? IDARQUIVOEDICAO { get; set; }
        public string NOMEEDICAO { get; set; }
        public int IDPROD { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public decimal? SALDOINICIAL { get; set; }
        public decimal? ENTRADAS { get; set; }
        public decimal? SAIDASCONFIRMADAS { get; set; }
        public decimal? SAIDASPENDENTES { get; set; }
    }
}
