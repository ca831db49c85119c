using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Client reactivated in the period, one row per reactivating order.
    /// </summary>
    public class SC_ClienteReativado
    {
        public int? IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string CNPJCPF { get; set; }
        public int? IDVEN { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public int IDPED { get; set; }
        public DateTime? DATAREATIVACAO { get; set; }
        public string MOTIVO { get; set; }
        public decimal? VALORPEDIDOREATIVADO { get; set; }
    }
}
