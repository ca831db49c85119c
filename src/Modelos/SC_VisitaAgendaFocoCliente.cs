/*
 * Holds one schedule entry as settable properties, with the client's contact, address, payment
 * terms and visit type as plain strings. It does no formatting or checking.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Schedule entry of one client or prospect with its address, payment terms and visit count.
    /// </summary>
    public class SC_VisitaAgendaFocoCliente
    {
        /// <summary>
        /// QUANTIDADEVISITAS is a plain int, so an unset count reads 0.
        /// </summary>
        public int QUANTIDADEVISITAS { get; set; }
        public int IDAGENDAVISITA { get; set; }
        public int? IDTIPOVISITA { get; set; }
        /// <summary>
        /// IDCLIENTE is int? while IDCLIENTEALVO is a string, and nothing here requires exactly one
        /// of them to be set.
        /// </summary>
        public int? IDCLIENTE { get; set; }
        public string IDCLIENTEALVO { get; set; }
        public string NOMECONTATO { get; set; }
        public string DESCRICAO { get; set; }
        public DateTime? DATA { get; set; }
        /// <summary>
        /// DATA and HORARIO are separate DateTime? values; the class does not combine them.
        /// </summary>
        public DateTime? HORARIO { get; set; }
        public decimal? VALOR { get; set; }
        public bool? ISPERIODICO { get; set; }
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
