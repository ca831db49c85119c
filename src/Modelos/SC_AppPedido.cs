/*
 * A data holder for one order with no logic. The descriptive values sit in a block above the blank
 * line, and the order's own columns sit below it.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// App order row with seller, client, company and status descriptions joined in.
    /// </summary>
    public class SC_AppPedido
    {
        public string NOMEVENDEDOR { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        /// <summary>
        /// IDARQUIVO is int? and stays null when there is no value.
        /// </summary>
        public int? IDARQUIVO { get; set; }
        public string NOMEEMPRESA { get; set; }
        public string STATUSPEDIDO { get; set; }

        public int IDEMP { get; set; }
        public int IDPEDIDO { get; set; }
        public int IDCLIENTE { get; set; }
        public int IDVENDEDOR { get; set; }
        public int IDCONDPAG { get; set; }
        public int IDTIPOPEDIDO { get; set; }
        public decimal VALORTOTAL { get; set; }
        public string TIPOENTREGA { get; set; }
        /// <summary>
        /// DATAENTREGA is non-nullable, so an unset value reads DateTime.MinValue, while
        /// DATACRIACAO below can be null.
        /// </summary>
        public DateTime DATAENTREGA { get; set; }
        public string INFOENTREGA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string INFOFATURAMENTO { get; set; }
        /// <summary>
        /// IDPEDOFICIAL and PRONTO are int? and stay null when absent; PRONTO is typed int, not
        /// bool.
        /// </summary>
        public int? IDPEDOFICIAL { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public int? PRONTO { get; set; }
    }
}
