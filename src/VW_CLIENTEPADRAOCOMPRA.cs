/*
 * Carries one row per IDCLIENTE with dates, counts, PADRAOCOMPRA, an expected value and a nullable
 * ATIVO. Nothing here computes one field from another.
 */
using System;

namespace CamadaDados
{
    public partial class VW_CLIENTEPADRAOCOMPRA
    {
        public int IDCLIENTE { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<System.DateTime> DATAPRIMEIROPEDIDO { get; set; }
        public Nullable<System.DateTime> DATAULTIMOPEDIDO { get; set; }
        public Nullable<int> TEMPODIAS { get; set; }
        public Nullable<int> QUANTIDADEPEDIDOS { get; set; }
        public Nullable<int> PADRAOCOMPRA { get; set; }
        /// <summary>
        /// Subtracting two of these dates gives a nullable TimeSpan, which is null when either date
        /// is null. For example, DATAPROXIMOTOLERANCIA minus a null DATAULTIMOPEDIDO is null.
        /// </summary>
        public Nullable<System.DateTime> DATAPROXIMOESPERADO { get; set; }
        public Nullable<System.DateTime> DATAPROXIMOTOLERANCIA { get; set; }
        public Nullable<decimal> VALORPEDIDOESPERADO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        public string NOMEVENDEDOR { get; set; }
    }
}
