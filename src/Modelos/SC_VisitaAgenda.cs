/*
 * Row combining IDAGENDAVISITA entry fields with client contact and address text, DATAULTIMAVISITA
 * and DATAULTIMOPEDIDO, a visit count and a visit type description. Its only logic is the Sim/Não
 * label for ISPERIODICO.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_VisitaAgenda
    {
        /// <summary>
        /// Non-nullable, so it reads 0 when unset.
        /// </summary>
        public int QUANTIDADEVISITAS { get; set; }
        public DateTime? DATAULTIMAVISITA { get; set; }
        public DateTime? DATAULTIMOPEDIDO { get; set; }
        public int IDAGENDAVISITA { get; set; }
        public int? IDTIPOVISITA { get; set; }
        public int? IDCLIENTE { get; set; }
        public string IDCLIENTEALVO { get; set; }
        public string NOMECONTATO { get; set; }
        public string DESCRICAO { get; set; }
        public DateTime? DATA { get; set; }
        public DateTime? HORARIO { get; set; }
        public decimal? VALOR { get; set; }
        public bool? ISPERIODICO { get; set; }
        /// <summary>
        /// Only ISPERIODICO == true gives "Sim"; false and null both give "Não", and the label
        /// cannot be set directly.
        /// </summary>
        public string DESCPERIODICO { get { return ISPERIODICO == true ? "Sim" : "Não"; } }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string TELEFONE { get; set; }
        public string NOMECIDADE { get; set; }
        public string NOMEBAIRRO { get; set; }
        public string RUA { get; set; }
        public string UF { get; set; }
        public string NUMEROENDERECO { get; set; }
        public string COMPLEMENTO { get; set; }
        public string DESCCONDPAGAMENTO { get; set; }
        public string DESCTIPOVISITA { get; set; }
    }
}
