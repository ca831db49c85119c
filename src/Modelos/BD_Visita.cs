/*
 * Stores one visit record with nullable date, time, VALOR and identifier fields, including
 * optional IDAGENDAVISITA, IDTIPOVISITA and IDTIPORESUMO links, and no logic.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Visita
    {
        public int IDVISITA { get; set; }
        public DateTime? DATA { get; set; }
        public int? IDCLIENTE { get; set; }
        /// <summary>
        /// A string, unlike the int? IDCLIENTE, and either may be null independently.
        /// </summary>
        public string IDCLIENTEALVO { get; set; }
        public string NOMECONTATO { get; set; }
        public string DESCRICAO { get; set; }
        public decimal? VALOR { get; set; }
        public DateTime? HORARIO { get; set; }
        public int? IDAGENDAVISITA { get; set; }
        public int? IDTIPOVISITA { get; set; }
        public int? IDTIPORESUMO { get; set; }
        public int? IDVEN { get; set; }
        public string CODUSUARIO { get; set; }

    }
}
