/*
 * Holds one response row as settable properties. Only IDRESP is non-nullable, so every other
 * number, the DHRECBTO timestamp and the ISCONTINGENCIA flag can be null.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Electronic invoice response; IDNOTA may be null.
    /// </summary>
    public class BD_NotaNFeResposta
    {
        public int IDRESP { get; set; }
        public int? IDNOTA { get; set; }
        public string CHAVEACESSO { get; set; }
        public int? TPAMB { get; set; }
        public string VERAPLIC { get; set; }
        public DateTime? DHRECBTO { get; set; }
        public string NPROT { get; set; }
        public string DIGVAL { get; set; }
        public int? CSTAT { get; set; }
        public string XMOTIVO { get; set; }
        public string VERSAO { get; set; }
        /// <summary>
        /// ISCONTINGENCIA is bool?, so it has three states: true, false and null when not set.
        /// </summary>
        public bool? ISCONTINGENCIA { get; set; }
        public string XEVENTO { get; set; }
    }
}
