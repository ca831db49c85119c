/*
 * Holds one flat set of values with no logic, overlapping heavily with SC_Nota but not sharing a
 * base type with it. Several ids that SC_Nota types as int? are strings here. ISIMPRESSA is a
 * short? rather than a bool?, so values copied between the two types need explicit conversion.
 * Some flags and ids are non-nullable and read false or 0 when unset, while most other values read
 * null.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaPesq
    {
        public string NOMEEMPRESA { get; set; }
        /// <summary>
        /// IDEMP, IDNOTA, IDTIPOMOV and IDFATURADUPLO are non-nullable ints and read 0 when unset.
        /// </summary>
        public int IDTIPOMOV { get; set; }
        public int IDFATURADUPLO { get; set; }
        public string CODTIPOMOV { get; set; }
        public bool? ISDEVOLUCAO { get; set; }
        public bool? ISGERAFATURA { get; set; }
        /// <summary>
        /// These three bools are not nullable and default to false, unlike ISDEVOLUCAO and
        /// ISGERAFATURA, which read null when unset.
        /// </summary>
        public bool ISSEMPAPEL { get; set; }
        public bool ISNOTASERVICO { get; set; }
        public bool ISSERVICOENTREGA { get; set; }
        public string DESCTIPOPRAZOENTREGA { get; set; }
        public string NOMEFANTCLIENTE { get; set; }
        public bool? ISCLIENTEREPOSICAO { get; set; }
        public string NOMEBAIRRO { get; set; }
        public string NOMECIDADE { get; set; }
        public int? IDCIDADE { get; set; }
        public string UF { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public int? IDMOVTEMPOS { get; set; }
        public short? CONFIRMAENTREGA { get; set; }
        public short? FORMAPG { get; set; }
        public string NUMCOLETA { get; set; }
        public string DESCSTATUSENTREGA { get; set; }
		/// <summary>
		/// RELCANCELADO is an int?, not a flag type, so any integer value or null can be held.
		/// </summary>
		public int? RELCANCELADO { get; set; }
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        /// <summary>
        /// IDCLIENTE is a string here, although SC_Nota types it as int?; any text, including
        /// non-numeric text, fits.
        /// </summary>
        public string IDCLIENTE { get; set; }
        public string SERIE { get; set; }
        public string NUMERONOTA { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public DateTime? DATAENTREGA { get; set; }
        public DateTime? DATAENTREGAREAL { get; set; }
        public DateTime? DATAPREVENTREGA { get; set; }
        public DateTime? DATACANCELAMENTOMOV { get; set; }
        public decimal? VALORBRUTO { get; set; }
        public decimal? VALORLIQUIDO { get; set; }
        public decimal? VALORFINANCEIRO { get; set; }
        public decimal? VALORAFATURAR { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public string ORDEMCOMPRA { get; set; }
        public string PEDIDOFEITOPOR { get; set; }
        public string INFOENTREGA { get; set; }
        public string CODUSUARIO { get; set; }
        public string CODPBH { get; set; }
        public int? VOLUME { get; set; }
        public int? IDNAT { get; set; }
        /// <summary>
        /// These ids are strings, unlike the int? ids of the same names in SC_Nota, so converting
        /// them can fail on non-numeric text.
        /// </summary>
        public string IDTRA { get; set; }
        public string IDCARRO { get; set; }
        public string IDVEN { get; set; }
        public string IDCONDPAG { get; set; }
        public string IDTIPOPRAZO { get; set; }
        /// <summary>
        /// FRETECIFOUFOB and ISIMPRESSA are short?, so they hold numeric codes or null rather than
        /// true and false.
        /// </summary>
        public short? FRETECIFOUFOB { get; set; }
        public short? ISIMPRESSA { get; set; }
    }
}
