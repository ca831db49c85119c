/*
 * Plain record of one extrato entry, with a value, the movement, compensation, export and audit
 * dates, and optional links to a caixa, a natureza financeira, another extrato and two status
 * tables. Every field except IDEXTRATO is nullable, so consumers must handle null values and
 * dates.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class BD_Extrato {
        //CampoBanco
        //CampoMapeado
        public int? IDEMP { get; set; }
        public int IDEXTRATO { get; set; }
        /// <summary>
        /// Stored as a short, while BD_ExtratoStatusExportacao keeps this id as an int, so matching
        /// the two relies on the implicit short-to-int widening.
        /// </summary>
        public short? IDSTATUSEXPORTACAO { get; set; }
        public string HISTORICO { get; set; }
        public int? IDCAIXA { get; set; }
        public decimal? VALOR { get; set; }
        public DateTime? DATA { get; set; }
        public DateTime? DATACOMPENSACAO { get; set; }
        public DateTime? DATAEXPORTACAO { get; set; }
        public int? IDEXTRATOTRANSF { get; set; }
        public int? IDNATFIN { get; set; }
        public int? IDTIPOREC { get; set; }
        public bool? ISAVULSO { get; set; }
        public string CNPJEMITENTE { get; set; }
        public int? IDSTATUSEXTRATO { get; set; }
        public DateTime? DATAAUDITORIA { get; set; }
    }
}
