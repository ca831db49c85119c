/*
 * Holds one CTRC record as plain auto-properties with no logic: IDEMPEMITENTE and the client ids,
 * series and number, access key, issue date, status, CFOP, freight and cargo values, tomador
 * fields and ICMS figures. SC_CTRCEmitido repeats this property list, and the Relac classes point
 * back through IDCTRCEMITIDO.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_CTRCEmitido
    {
        /// <summary>
        /// These four ids are non-nullable, so an unset one reads 0, whereas IDTIPOTOMADOR,
        /// IDPAPELTOMADOR and IDCLIENTETOMADOR below are nullable and read null.
        /// </summary>
        public int IDCTRCEMITIDO { get; set; }
        public int IDEMPEMITENTE { get; set; }
        public int IDCLIENTEREMETENTE { get; set; }
        public int IDCLIENTEDESTINATARIO { get; set; }
        public int? SERIESEFAZ { get; set; }
        public string SERIECODIGO { get; set; }
        public int NUMEROCTE { get; set; }
        public string CHAVEACESSOCTE { get; set; }
        /// <summary>
        /// Non-nullable, so a record built without it carries DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DATAEMISSAO { get; set; }
        public string CODSTATUSMOV { get; set; }
        public string CODCFOP { get; set; }
        public string NATOPERACAO { get; set; }
        public string RNTRC { get; set; }
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORCARGA { get; set; }
        public decimal? PESODECLARADO { get; set; }
        public int? VOLUMES { get; set; }
        public int? IDTIPOTOMADOR { get; set; }
        public int? IDPAPELTOMADOR { get; set; }
        public int? IDCLIENTETOMADOR { get; set; }
        /// <summary>
        /// Defaults to false; SC_CTRCEmitido turns this flag into "Pendente" or "Exportado" text.
        /// </summary>
        public bool ISEXPORTADO { get; set; }
        public string INFOADICIONALFISCO { get; set; }
        public string CSTICMS { get; set; }
        public decimal? BASEICMS { get; set; }
        public decimal? ALIQICMS { get; set; }
        public decimal? VALORICMS { get; set; }
        public decimal? PERCREDUCAOBASE { get; set; }
        public decimal? BASEICMSSTRETIDO { get; set; }
        public decimal? VALORICMSSTRETIDO { get; set; }
        public decimal? ALIQICMSSTRETIDO { get; set; }
        public decimal? VALORICMSCREDITO { get; set; }
        public decimal? ALIQFCPUFFIM { get; set; }
        public decimal? VALORFCPUFFIM { get; set; }
        public decimal? ALIQICMSINTER { get; set; }
        public decimal? VALORICMSUFINI { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public int? IDCONDPAG { get; set; }
    }
}
