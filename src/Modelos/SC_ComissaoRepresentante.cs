/*
 * Commission row for one client title that derives its commission amount from the stored gross
 * value and percentage.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class SC_ComissaoRepresentante {
        public int? IDEMP { get; set; }
        public int IDCLIENTE { get; set; }
        public string NOMEFANTASIA { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATAVENCIMENTO { get; set; }
        public DateTime? DATABAIXA { get; set; }
        public string NUMERO { get; set; }
        public decimal? VALORBRUTO { get; set; }
        public decimal? VALORCOMISSAO {
            get {
                // Convert.ToDecimal turns a null VALORBRUTO or PERCCOMISSAO into 0, so the result
                // is 0 and never null. Otherwise it is value × percent / 100, rounded to two
                // places with halves away from zero: 1234.50 at 3.5 gives 43.2075, which rounds to
                // 43.21, and 12.50 at 1 gives 0.125, which rounds to 0.13.
                return Convert.ToDecimal(Math.Round(Convert.ToDecimal(VALORBRUTO) * Convert.ToDecimal(PERCCOMISSAO) / 100, 2, MidpointRounding.AwayFromZero));
            }
        }
        public decimal? PERCCOMISSAO { get; set; }
    }
}
