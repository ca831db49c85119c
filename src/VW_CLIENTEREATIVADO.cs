/*
 * Carries one row keyed by a required IDPED, with optional client, vendedor, date, MOTIVO and
 * VALORPEDIDOREATIVADO values.
 */
using System;

namespace CamadaDados
{
    public partial class VW_CLIENTEREATIVADO
    {
        public int IDPED { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<System.DateTime> DATAREATIVACAO { get; set; }
        public string MOTIVO { get; set; }
        public Nullable<decimal> VALORPEDIDOREATIVADO { get; set; }
    }
}
