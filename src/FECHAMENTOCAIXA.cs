/*
 * Plain row with a required DATAHORA timestamp, nullable decimal amounts and an integer
 * IDFECHAMENTOCAIXA, and no navigation properties.
 */
using System;

namespace CamadaDados
{
    public partial class FECHAMENTOCAIXA
    {
        public Nullable<int> IDEMP { get; set; }
        public System.DateTime DATAHORA { get; set; }
        public Nullable<decimal> RESULTADO { get; set; }
        public Nullable<decimal> NUMERARIO { get; set; }
        /// <summary>
        /// IDCAIXA is a string here, unlike the Nullable&lt;int&gt; IDCAIXA on EXTRATO, so the two
        /// cannot be compared without conversion.
        /// </summary>
        public string IDCAIXA { get; set; }
        public Nullable<decimal> SALDOINSTANTANEO { get; set; }
        public Nullable<decimal> SALDONAOCOMPENSADO { get; set; }
        public string USUARIO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public int IDFECHAMENTOCAIXA { get; set; }
    }
}
