/*
 * Stores one IDAGENDAVISITA entry: date and time as separate nullable DateTime values, IDVEN and
 * client identifiers, contact and DESCRICAO text, a nullable VALOR, a creator code and a nullable
 * ISPERIODICO flag.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_VisitaAgenda
    {
        public int IDAGENDAVISITA { get; set; }
        public DateTime? DATA { get; set; }
        public int? IDVEN { get; set; }
        public int? IDCLIENTE { get; set; }
        public string IDCLIENTEALVO { get; set; }
        public string NOMECONTATO { get; set; }
        public string DESCRICAO { get; set; }
        public decimal? VALOR { get; set; }
        public DateTime? HORARIO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public int? IDTIPOVISITA { get; set; }
        public bool? ISPERIODICO { get; set; }
    }
}
