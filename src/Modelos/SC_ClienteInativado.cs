using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Client inactivated in the period, with the reason and the buying pattern it had.
    /// </summary>
    public class SC_ClienteInativado
    {
        public int IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string CNPJCPF { get; set; }
        public int? IDVEN { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public DateTime? DATAINATIVACAO { get; set; }
        public string MOTIVO { get; set; }
        public int? PADRAOCOMPRA { get; set; }
        public int? QUANTIDADEPEDIDOS { get; set; }
        public decimal? VALORPEDIDOESPERADO { get; set; }
        public DateTime? DATAULTIMOPEDIDO { get; set; }
        public DateTime? DATAPROXIMOTOLERANCIA { get; set; }
    }
}
