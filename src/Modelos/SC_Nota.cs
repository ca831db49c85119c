/*
 * Holds one flat set of values with no logic: ids, name and address strings, dates, decimal totals
 * and flags. Every property is an independent auto-property, so nothing is derived or validated
 * when a value is set. Most ids, dates, amounts and flags are nullable and read null when unset. A
 * few ints are not nullable and read 0 instead. Some of the same names use different types in
 * SC_NotaPesq, so copying between the two needs conversion.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_Nota
    {
        /// <summary>
        /// Names sit beside the ids in the same object, and nothing here ties NOMECLIENTE or
        /// NOMEFANTCLIENTE to IDCLIENTE.
        /// </summary>
        public string NOMEEMPRESA { get; set; }
        public string NOMECLIENTE { get; set; }
        public string NOMEFANTCLIENTE { get; set; }
        /// <summary>
        /// The bool? flags have three states; null is distinct from false, and callers must handle
        /// it.
        /// </summary>
        public bool? ISCLIENTEREPOSICAO { get; set; }
        public string CNPJCPF { get; set; }
        public string INSCRMUNICIPAL { get; set; }
        public string INSCRESTADUAL { get; set; }
        public int? IDARQUIVOCLIENTE { get; set; }
        /// <summary>
        /// This is a separate nullable flag. No code here reads it to choose between the PRI
        /// properties and the ENTREGA properties.
        /// </summary>
        public bool? ISENDENTREGADIFERENTE { get; set; }
        public string RUAPRI { get; set; }
        public string NUMEROPRI { get; set; }
        public string COMPLEMENTOPRI { get; set; }
        public string NOMEBAIRRO { get; set; }
        public int? IDCIDADE { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public string CEPPRI { get; set; }
        public string TELEFONE1PRI { get; set; }
        public string EMAILPRI { get; set; }
        /// <summary>
        /// The ENTREGA properties parallel RUAPRI through CEPPRI, but they carry the city only as
        /// NOMECIDADEENTREGA, with no counterpart to IDCIDADE.
        /// </summary>
        public string RUAENTREGA { get; set; }
        public string NUMEROENTREGA { get; set; }
        public string COMPLEMENTOENTREGA { get; set; }
        public string NOMEBAIRROENTREGA { get; set; }
        public string NOMECIDADEENTREGA { get; set; }
        public string UFENTREGA { get; set; }
        public string CEPENTREGA { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public int? IDMOVTEMPOS { get; set; }
        public short? CONFIRMAENTREGA { get; set; }
        public short? FORMAPG { get; set; }
        public string NUMCOLETA { get; set; }
        public string DESCSTATUSENTREGA { get; set; }
        public string CODTIPOMOV { get; set; }
        public string NOMETIPOMOV { get; set; }
        public string DESCCONDPAGAMENTO { get; set; }
        /// <summary>
        /// IDEMP, IDNOTA and IDTIPOMOV are the only non-nullable ints here, so an unset instance
        /// reads 0 for them rather than null.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public int? IDCLIENTE { get; set; }
        public string SERIE { get; set; }
        public string NUMERONOTA { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }
        /// <summary>
        /// Every date is DateTime?, so no date is required, and a missing one reads null rather
        /// than DateTime.MinValue.
        /// </summary>
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public DateTime? DATAENTREGA { get; set; }
        public DateTime? DATAENTREGAREAL { get; set; }
        public DateTime? DATAPREVENTREGA { get; set; }
        public DateTime? DATACANCELAMENTOMOV { get; set; }
        /// <summary>
        /// The amounts and weights are stored as given; nothing here derives VALORLIQUIDO from
        /// VALORBRUTO or PESOLIQUIDO from PESOBRUTO.
        /// </summary>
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
        /// These ids are int? here, whereas SC_NotaPesq declares IDTRA, IDCARRO, IDVEN, IDCONDPAG,
        /// IDTIPOPRAZO and IDCLIENTE as strings.
        /// </summary>
        public int? IDTRA { get; set; }
        public int? IDCARRO { get; set; }
        public int? IDVEN { get; set; }
        public int? IDCONDPAG { get; set; }
        public int? IDTIPOPRAZO { get; set; }
        public int IDTIPOMOV { get; set; }
        /// <summary>
        /// ISFRETEFOB and ISIMPRESSA are bool? here, while SC_NotaPesq has FRETECIFOUFOB and
        /// ISIMPRESSA as short?, so mapping between them needs a conversion.
        /// </summary>
        public bool? ISFRETEFOB { get; set; }
        public bool? ISIMPRESSA { get; set; }
        public bool? TEMINCENTIVOICMS { get; set; }
        public bool? TEMINCENTIVOIPI { get; set; }
        public bool? TEMINCENTIVOPIS { get; set; }
        public bool? TEMINCENTIVOCOFINS { get; set; }
        public string TEXTOSUFRAMA { get; set; }
    }
}
