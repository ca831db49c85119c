/*
 * Flat data holder for one movement header, shaped like TMOVCOMPRAS but adding VALORVENDA,
 * Vl_Federal, Vl_Estaduais, Vl_Municipais, Versao and Fonte. Several shared names differ in type:
 * ChaveAcesso is int?, edInforEntrega is a string, NOTAIMPRESSA and DPIMPRESSA are short?, and
 * VALORBRUTOINTERNO is a non-nullable decimal. Code that maps between the two classes must convert
 * these fields, because assigning them directly does not compile.
 */
using System;

namespace CamadaDados
{
    public partial class TMOVNOTA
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
        public int? QUANTIDADE { get; set; }
        public int? IDNAT { get; set; }
        public int? IDNAT2 { get; set; }
        /// <summary>
        /// ChaveAcesso is int?, so it can hold only null or a number in the Int32 range, which tops
        /// out at 2,147,483,647 (ten digits).
        /// </summary>
        public int? ChaveAcesso { get; set; }

        public decimal? VALORBRUTO { get; set; }
        public decimal? VALORLIQUIDO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? VALOROUTROS { get; set; }
        /// <summary>
        /// VALORBRUTOINTERNO is the only non-nullable decimal here. It is 0 on a new instance
        /// rather than null, so an unset value looks the same as a real zero.
        /// </summary>
        public decimal VALORBRUTOINTERNO { get; set; }
        public decimal? VALORARECEBER { get; set; }
        public decimal? VALORVENDA { get; set; }
        /// <summary>
        /// Vl_Federal, Vl_Estaduais and Vl_Municipais are independent nullable amounts, and nothing
        /// in this class totals them.
        /// </summary>
        public decimal? Vl_Federal { get; set; }
        public decimal? Vl_Estaduais { get; set; }
        public decimal? Vl_Municipais { get; set; }
        public short CODCOLIGADA { get; set; }
        public short? FRETECIFOUFOB { get; set; }
        public short? DOCIMPRESSO { get; set; }
        public short? MOVIMPRESSO { get; set; }
        /// <summary>
        /// NOTAIMPRESSA and DPIMPRESSA are short? here, so null is a possible state besides any
        /// stored number.
        /// </summary>
        public short? NOTAIMPRESSA { get; set; }
        public short? DPIMPRESSA { get; set; }
        public string CODCFO { get; set; }
        public string NUMEROMOV { get; set; }
        public string SERIE { get; set; }
        public string CODTMV { get; set; }
        public string TIPO { get; set; }
        public string STATUS { get; set; }
        public string CODUSUARIO { get; set; }
        public string USUARIOCRIACAO { get; set; }
        public string CAMPOLIVRE2 { get; set; }
        public string CAMPOLIVRE3 { get; set; }
        public string Versao { get; set; }
        public string Fonte { get; set; }
        public string CODTB5FLX { get; set; }
        public string edInforEntrega { get; set; }
        public string CODTRA { get; set; }
        public string CODTRA2 { get; set; }
        public string CODCPG { get; set; }
        public string CODVEN1 { get; set; }
        public string NORDEM { get; set; }
        public string OBSERVACAO { get; set; }
        public string CODTB1FLX { get; set; }
        public string CODTB2FLX { get; set; }
        public string CODTB3FLX { get; set; }
        public string CODTB4FLX { get; set; }
    }
}
