using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Client whose buying pattern says an order is overdue, with the dates and totals behind it.
    /// </summary>
    public class SC_ClienteForaPadrao
    {
        public int IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public int? IDVEN { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public DateTime? DATAPRIMEIROPEDIDO { get; set; }
        public DateTime? DATAULTIMOPEDIDO { get; set; }
        public int? TEMPODIAS { get; set; }
        public int? QUANTIDADEPEDIDOS { get; set; }
        public decimal? VALORTOTALPEDIDOS { get; set; }
        public DateTime? DATAULTIMAVISITA { get; set; }
        public decimal PERCENTUALTOLERANCIA { get; set; }
        public int? PADRAOCOMPRA { get; set; }
        public DateTime? DATAPROXIMOESPERADO { get; set; }
        public DateTime? DATAPROXIMOTOLERANCIA { get; set; }
    }
}
