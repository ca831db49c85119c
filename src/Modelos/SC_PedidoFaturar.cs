/*
 * Carries one order ready for invoicing as settable properties, with no logic of its own.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Open order released for invoicing, with client, seller, company and carrier data joined in.
    /// </summary>
    public class SC_PedidoFaturar
    {
        public int IDPED { get; set; }
        public string NUMEROPED { get; set; }
        public DateTime? DATASAIDA { get; set; }
        /// <summary>
        /// VALORAFATURAR is decimal?, so null marks a missing amount distinct from 0.
        /// </summary>
        public decimal? VALORAFATURAR { get; set; }
        public bool? ISBALCAO { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public int IDEMP { get; set; }
        public string NOMEEMPRESA { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public short? RESPLOGISTICA { get; set; }
        public string DESCTIPOPRAZOENTREGA { get; set; }
        public int? IDVIN { get; set; }
        public bool? ISVERIFICARSUFRAMA { get; set; }
        /// <summary>
        /// TEMDIFAL is a plain bool and reads false when unset, unlike the bool? flags above it,
        /// which can be null.
        /// </summary>
        public bool TEMDIFAL { get; set; }
        public int? IDTIPOMOVCOVALENTE { get; set; }
    }
}
