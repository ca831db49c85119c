/*
 * Visit row that adds client contact and location text, a visit type description and KM readings
 * to the visit fields. Its only logic is KMRODADO.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_Visita
    {
        public int IDVISITA { get; set; }
        public DateTime? DATA { get; set; }
        public int? IDCLIENTE { get; set; }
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
        public string NOMEFANTASIACLIENTE { get; set; }
        public string TELEFONE { get; set; }
        public string NOMEBAIRRO { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public string DESCTIPOVISITA { get; set; }
        public decimal? KMINICIO { get; set; }
        public decimal? KMFIM { get; set; }
        /// <summary>
        /// Null readings count as 0. Example: KMINICIO 1200 and KMFIM 1350 give 150; KMINICIO 1200
        /// with KMFIM null gives -1200; KMINICIO null returns KMFIM itself.
        /// </summary>
        public decimal KMRODADO { get { return KMFIM.GetValueOrDefault() - KMINICIO.GetValueOrDefault(); } }
    }
}
