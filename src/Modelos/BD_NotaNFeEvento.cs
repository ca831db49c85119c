/*
 * A plain holder for one event row with no logic. IDNOTA and NSEQEVENTO are its only non-nullable
 * fields, and the other numbers and DATACRIACAO are nullable, so absent values stay null.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Electronic invoice event tied to one note.
    /// </summary>
    public class BD_NotaNFeEvento
    {
        public int IDNOTA { get; set; }
        /// <summary>
        /// NSEQEVENTO is a non-nullable int like IDNOTA, and both read 0 until assigned.
        /// </summary>
        public int NSEQEVENTO { get; set; }
        public string CHAVEACESSO { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public string TEXTO { get; set; }
        public int? CORGAO { get; set; }
        public int? TPEVENTO { get; set; }
        public string CNPJDEST { get; set; }
        public int? TPAMB { get; set; }
        public string VERAPLIC { get; set; }
        public int? CSTAT { get; set; }
        public string NPROT { get; set; }
        public string VERSAO { get; set; }
        public string XEVENTO { get; set; }
    }
}
