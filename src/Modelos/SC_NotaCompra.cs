/*
 * Carries one purchase invoice as plain settable properties with no behaviour of its own. Callers
 * fill and read it, and nothing in the class checks values or ties fields to one another, so any
 * consistency between them is up to the code that fills it.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Purchase invoice with supplier, company, freight mode and status descriptions joined in.
    /// </summary>
    public class SC_NotaCompra
    {
        /// <summary>
        /// These four joined descriptions are plain strings, so any of them can be null and display
        /// code should not assume a value.
        /// </summary>
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMEEMPRESA { get; set; }
        public string DESCMODFRETE { get; set; }
        public string DESCSTATUSMOV { get; set; }

        public int IDEMP { get; set; }
        public int IDNOTACOMPRA { get; set; }
        public int? IDCLIENTE { get; set; }
        public string CNPJCPF { get; set; }
        public string NOMEFORNECEDOR { get; set; }
        public string NUMERONOTA { get; set; }
        public string CODSTATUSMOV { get; set; }
        /// <summary>
        /// DATACRIACAO is a non-nullable DateTime, so an unfilled instance reads DateTime.MinValue;
        /// the three dates after it use null for no value.
        /// </summary>
        public DateTime DATACRIACAO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATAENTREGASEFAZ { get; set; }
        public DateTime? DATAENTREGAREAL { get; set; }
        /// <summary>
        /// VALORBRUTO and VALORLIQUIDO read 0 when unset, so a zero amount cannot be told apart
        /// from a missing one.
        /// </summary>
        public decimal VALORBRUTO { get; set; }
        public decimal VALORLIQUIDO { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public string INFOADICIONALFISCO { get; set; }
        public string INFOCOMPLEMENTAR { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public string CODUSUARIOHOMOL { get; set; }
        public int? VOLUME { get; set; }
        public int? IDMODFRETE { get; set; }
        public string CODIGOPBH { get; set; }
        public string NATUREZAOPERACAO { get; set; }
        public string CHAVEACESSO { get; set; }
        public string NSUIMPORTACAO { get; set; }
        /// <summary>
        /// ISHOMOLOGADO reads false when unset, and nothing here keeps it in step with
        /// CODUSUARIOHOMOL.
        /// </summary>
        public bool ISHOMOLOGADO { get; set; }
    }
}
