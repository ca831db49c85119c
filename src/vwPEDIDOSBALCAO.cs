/*
 * Carries one row per IDPED and IDPROD and IDEDICAO with an optional QUANTIDADEAFATURAR, order
 * text, client and date fields, and a prazo description.
 */
using System;

namespace CamadaDados
{
    public partial class vwPEDIDOSBALCAO
    {
        public int IDPED { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        /// <summary>
        /// QUANTIDADEAFATURAR is nullable. Summing it across rows with LINQ Sum over decimal? skips
        /// nulls, so a group of only null values sums to 0.
        /// </summary>
        public Nullable<decimal> QUANTIDADEAFATURAR { get; set; }
        public string NUMEROPED { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public string SERIE { get; set; }
        public string NOMEFANTCLIENTE { get; set; }
        public string DESCTIPOPRAZOENTREGA { get; set; }
    }
}
