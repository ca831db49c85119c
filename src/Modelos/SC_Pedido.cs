/*
 * Flat record for a PED: header keys and numbers, dates, nullable money and weight totals,
 * TEMINCENTIVO and other flags, plus descriptive text such as status descriptions and names. It
 * has no computed members or logic, so every value comes from whatever code fills the instance,
 * and unassigned members keep their type defaults.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_Pedido
    {
        public bool? ISVENDAFRANQUIA { get; set; }
        public bool? ISITINERANTE { get; set; }

        public string NOMEFANTASIACLIENTE { get; set; }

        public string EMAILXML { get; set; }
        public bool? ISDESCISS { get; set; }
        public string TELEFONE { get; set; }
        public string NOMEBAIRRO { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public string NOMEESTADOPRI { get; set; }
        public bool? ISCLIENTEREPOSICAO { get; set; }

        /// <summary>
        /// Int32? is the same type as int?; only the spelling differs from the neighboring members.
        /// </summary>
        public Int32? IDARQUIVOCLIENTE { get; set; }
        /// <summary>
        /// IDEMP, IDPED, IDNAT and IDTIPOMOV are non-nullable, so they read 0 when never assigned,
        /// not null.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDPED { get; set; }
        public int? IDCLIENTE { get; set; }
        public string SERIE { get; set; }
        public string NUMEROPED { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }

        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        /// <summary>
        /// Nullable totals: adding them directly yields null if any operand is null, so aggregate
        /// with GetValueOrDefault.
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
        public int? IDSTATUSPROD { get; set; }
        public int? IDTIPOPRAZO { get; set; }
        public int? IDSTATUSSUFRAMA { get; set; }
        public string TEXTOSUFRAMA { get; set; }
        /// <summary>
        /// All flags here are bool?, giving three states; a test like ISBALCAO == true treats null
        /// as false, while reading .Value throws on null.
        /// </summary>
        public bool? TEMINCENTIVOPIS { get; set; }
        public bool? TEMINCENTIVOCOFINS { get; set; }
        public bool? TEMINCENTIVOIPI { get; set; }
        public bool? TEMINCENTIVOICMS { get; set; }
        public bool? ISBALCAO { get; set; }
        public bool? ISFRETEFOB { get; set; }
        public bool? ISLIBERADOFATURAR { get; set; }
        public bool? ISIPIBALCAOSUSPENSO { get; set; }

        public string DESCSTATUSMOV { get; set; }
        /// <summary>
        /// RELCANCELADO is an int?, not a flag, so keep it numeric when mapping.
        /// </summary>
        public int? RELCANCELADO { get; set; }
        public string DESCSTATUSPROD { get; set; }
        public string DESCTIPOPRAZOENTREGA { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public string NOMEEMPRESA { get; set; }

        
    }
}
