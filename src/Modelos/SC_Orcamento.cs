/*
 * Flat record combining ORC header values (keys, numbers, dates, nullable money and weight totals,
 * TEMINCENTIVO and other flags) with descriptive text such as names and status descriptions. Only
 * DESCBOLETOGERADO is computed; every other member is plain get/set, so whatever code fills an
 * instance decides which fields carry values.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_Orcamento
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public string EMAILXML { get; set; }
        public bool? ISDESCISS { get; set; }
        public string TELEFONE { get; set; }
        public string NOMEBAIRRO { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public string EMAIL { get; set; }


        /// <summary>
        /// IDEMP and IDORC are non-nullable, so an instance built without them holds 0 rather than
        /// null; the same holds for IDNAT and IDTIPOMOV below.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDORC { get; set; }
        /// <summary>
        /// Both an int? IDCLIENTE and a string IDCLIENTEALVO exist; either can be null
        /// independently of the other.
        /// </summary>
        public int? IDCLIENTE { get; set; }
        public string IDCLIENTEALVO { get; set; }
        public string NUMEROORC { get; set; }
        public string SERIE { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }

        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        /// <summary>
        /// Money and weight totals are nullable decimals; adding them directly yields null when any
        /// operand is null, so sums need GetValueOrDefault or a null check.
        /// </summary>
        public decimal? VALORBRUTO { get; set; }
        public decimal? VALORLIQUIDO { get; set; }
        public decimal? VALORFINANCEIRO { get; set; }
        public decimal? VALORAFATURAR { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public string ORDEMCOMPRA { get; set; }
        public string PEDIDOFEITOPOR { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string INFOFATURAMENTO { get; set; }
        public string INFOENTREGA { get; set; }
        public string CODUSUARIO { get; set; }
        public int? VOLUME { get; set; }
        public int IDNAT { get; set; }
        public int IDTIPOMOV { get; set; }
        public int? IDTRA { get; set; }
        public int? IDCARRO { get; set; }
        public int? IDVEN { get; set; }
        public int? IDCONDPAG { get; set; }
        public int? IDTIPOPRAZO { get; set; }
        public int? IDSTATUSSUFRAMA { get; set; }
        public string TEXTOSUFRAMA { get; set; }
        public bool? TEMINCENTIVOPIS { get; set; }
        public bool? TEMINCENTIVOCOFINS { get; set; }
        public bool? TEMINCENTIVOIPI { get; set; }
        public bool? TEMINCENTIVOICMS { get; set; }
        public bool? ISBALCAO { get; set; }
        public bool? ISFRETEFOB { get; set; }
        public bool? ISADIANTAMENTO { get; set; }
        public bool? ISIPIBALCAOSUSPENSO { get; set; }

        public string DESCSTATUSMOV { get; set; }
        public string DESCTIPOPRAZOENTREGA { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public string NOMEEMPRESA { get; set; }
        public int? IDSTATUSDUP { get; set; }
        public string DESCSTATUSDUP { get; set; }
        public DateTime? DATAPREVBAIXA { get; set; }
        /// <summary>
        /// Derived only from ISADIANTAMENTO: true gives "Gerado", while false and null both give
        /// "Não Gerado"; there is no setter, so it cannot be assigned.
        /// </summary>
        public string DESCBOLETOGERADO { get { return ISADIANTAMENTO == true ? "Gerado" : "Não Gerado"; } }

    }
}
