/*
 * Flat data holder for one movement header: dates, identifiers, totals, weights, print flags, and
 * code and free-text strings. Only IDEMP, IDMOV, CODCOLIGADA, NOTAIMPRESSA and DPIMPRESSA are
 * non-nullable value types; all other value types are nullable, and the strings may be null too.
 */
using System;

namespace CamadaDados
{
    public partial class TMOVCOMPRAS
    {
        public int IDEMP { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public DateTime? DATAEXTRA1 { get; set; }
        public DateTime? DATAEXTRA2 { get; set; }
        public DateTime? DATAENTREGA { get; set; }
        public DateTime? DATAMOVIMENTO { get; set; }
        public DateTime? HORULTIMAALTERACAO { get; set; }
        public DateTime? HORARIOEMISSAO { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DataCancelamentoMov { get; set; }
        public DateTime? DATABASEMOV { get; set; }
        public int IDMOV { get; set; }
        /// <summary>
        /// QUANTIDADE is int? here, so a header quantity has no fractional part.
        /// </summary>
        public int? QUANTIDADE { get; set; }
        /// <summary>
        /// edInforEntrega is int? here but a string in TMOVNOTA.
        /// </summary>
        public int? edInforEntrega { get; set; }
        public int? IDNAT { get; set; }
        public int? IDNAT2 { get; set; }
        /// <summary>
        /// ChaveAcesso is a string here but int? in TMOVNOTA, so copying it between the two classes
        /// needs a conversion.
        /// </summary>
        public string ChaveAcesso { get; set; }
        /// <summary>
        /// NOTAIMPRESSA and DPIMPRESSA are plain int, 0 on a new instance, while TMOVNOTA declares
        /// them short?.
        /// </summary>
        public int NOTAIMPRESSA { get; set; }
        public int DPIMPRESSA { get; set; }
        /// <summary>
        /// Summing these nullable totals with + gives null if any one is null; coalesce with ?? 0
        /// when a missing total should count as zero.
        /// </summary>
        public decimal? VALORBRUTO { get; set; }
        public decimal? VALORLIQUIDO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? VALOROUTROS { get; set; }
        public decimal? VALORBRUTOINTERNO { get; set; }
        public decimal? VALORARECEBER { get; set; }
        public short CODCOLIGADA { get; set; }
        public short? FRETECIFOUFOB { get; set; }
        public short? DOCIMPRESSO { get; set; }
        public short? MOVIMPRESSO { get; set; }
        public string CODCFO { get; set; }
        public string NUMEROMOV { get; set; }
        public string SERIE { get; set; }
        public string CODTMV { get; set; }
        public string TIPO { get; set; }
        public string STATUS { get; set; }
        public string USUARIOCRIACAO { get; set; }
        public string CAMPOLIVRE2 { get; set; }
        public string CAMPOLIVRE3 { get; set; }
        public string CODTB5FLX { get; set; }
        public string CODTRA { get; set; }
        public string CODTRA2 { get; set; }
        public string CODCPG { get; set; }
        public string CODVEN1 { get; set; }
        public string CODUSUARIO { get; set; }
        public string NORDEM { get; set; }
        public string OBSERVACAO { get; set; }
        public string CODTB1FLX { get; set; }
        public string CODTB2FLX { get; set; }
        public string CODTB3FLX { get; set; }
        public string CODTB4FLX { get; set; }        
    }
}
