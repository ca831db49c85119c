/*
 * Carries one row per IDCLIENTE, holding a MOTIVO string and nullable dates and figures, with no
 * reference properties and no logic.
 */
using System;

namespace CamadaDados
{
    public partial class VW_CLIENTEINATIVADO
    {
        public int IDCLIENTE { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<System.DateTime> DATAINATIVACAO { get; set; }
        public string MOTIVO { get; set; }
        public Nullable<int> PADRAOCOMPRA { get; set; }
        public Nullable<decimal> VALORPEDIDOESPERADO { get; set; }
        public Nullable<int> QUANTIDADEPEDIDOS { get; set; }
        public Nullable<System.DateTime> DATAULTIMOPEDIDO { get; set; }
        /// <summary>
        /// Lifted comparisons on these dates are false when either side is null. For example,
        /// `DATAPROXIMOTOLERANCIA &lt; DateTime.Today` is false for null.
        /// </summary>
        public Nullable<System.DateTime> DATAPROXIMOTOLERANCIA { get; set; }
    }
}
