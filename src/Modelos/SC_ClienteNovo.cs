using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// New client in the period with the first order and its seller.
    /// </summary>
    public class SC_ClienteNovo
    {
        public int IDCLIENTE { get; set; }
        public string NOMECLIENTE { get; set; }
        public string CNPJCPF { get; set; }
        public DateTime? DATACADASTROCLIENTE { get; set; }
        public bool? ATIVO { get; set; }
        public DateTime? DATAPRIMEIROPEDIDO { get; set; }
        public decimal? VALORLIQUIDO { get; set; }
        public int? VOLUME { get; set; }
        public int? IDVEN { get; set; }
        public string NOMEVENDEDOR { get; set; }
    }
}
