/*
 * A row with no logic. Two description strings sit above the blank line, and the edition's own
 * columns sit below it.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Edition in analysis with its client name and status description.
    /// </summary>
    public class SC_EdicaoEmAnalise
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public string DESCCYRELSTATUS { get; set; }

        public int IDEDICAO { get; set; }
        public string NOMEEDICAO { get; set; }
        /// <summary>
        /// TINTAS is one string rather than a list, so several inks have to share a single text
        /// value.
        /// </summary>
        public string TINTAS { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        /// <summary>
        /// ATIVO and ISLOGO are bool?, so each can be true, false or null.
        /// </summary>
        public bool? ATIVO { get; set; }
        public int? IDSTATUSCYREL { get; set; }
        public int? QUANTCYREL { get; set; }
        public int? CODARQUIVO { get; set; }
        public bool? ISLOGO { get; set; }
    }
}
