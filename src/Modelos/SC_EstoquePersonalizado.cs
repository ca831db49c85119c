/*
 * Holds one row of customer, edition and product data with stock figures. INICIAL, ENTRADAS,
 * SAIDAS, SALDO, PEDIDO and DISPONVEL are separate nullable values; the class derives none from
 * the others, so they can disagree if filled inconsistently.
 */
namespace CamadaDados.Modelos
{
    public class SC_EstoquePersonalizado
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public bool? ISREPOSICAOESTOQUE { get; set; }
        public int IDEDICAO { get; set; }
        public int? IDARQUIVOEDICAO { get; set; }
        public string NOMEEDICAO { get; set; }
        public bool? ATIVOEDICAO { get; set; }
        public int IDPROD { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public bool? ATIVOPRODUTO { get; set; }
        public decimal? INICIAL { get; set; }
        public decimal? ENTRADAS { get; set; }
        public decimal? SAIDAS { get; set; }
        public decimal? SALDO { get; set; }
        public decimal? PEDIDO { get; set; }
        public decimal? DISPONVEL { get; set; }
    }
}
