/*
 * Flat data carrier for one IDNOTA record, combining its own columns with name and address columns
 * from related records. Every member is an auto-property with no checks or derived values, so the
 * code filling an instance decides what is set; nullable members stay null and IDEMP, IDNOTA and
 * IDTIPOMOV read 0 until assigned.
 */
using System;
using System.Web;

namespace CamadaDados.Modelos
{
    public class SC_NotaGerarCTRC
    {
        public string NOMEEMPRESA { get; set; }
        /// <summary>
        /// Kept apart from the VALOR amounts further down; nothing here computes it from them.
        /// </summary>
        public Decimal? VALORFRETECTRC { get; set; }

        #region Propriedades do Cliente
        public string NOMECLIENTE { get; set; }
        public string NOMEFANTCLIENTE { get; set; }
        public bool? ISCLIENTEREPOSICAO { get; set; }
        public string CNPJCPF { get; set; }
        public string INSCRMUNICIPAL { get; set; }
        public string INSCRESTADUAL { get; set; }
        /// <summary>
        /// Nullable&lt;int&gt; and int? are the same type, so the mixed spellings in this class
        /// behave identically.
        /// </summary>
        public Nullable<int> IDARQUIVOCLIENTE { get; set; }
        /// <summary>
        /// Only stored; the class does not choose between the PRI and ENTREGA address groups, which
        /// are independent properties.
        /// </summary>
        public bool? ISENDENTREGADIFERENTE { get; set; }
        public string RUAPRI { get; set; }
        public string NUMEROPRI { get; set; }
        public string COMPLEMENTOPRI { get; set; }
        public string NOMEBAIRRO { get; set; }
        /// <summary>
        /// Only the primary group has an IDCIDADE; the ENTREGA group carries its city, UF and CEP
        /// as text only.
        /// </summary>
        public Nullable<int> IDCIDADE { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public string CEPPRI { get; set; }
        public string TELEFONE1PRI { get; set; }
        public string EMAILPRI { get; set; }
        public string RUAENTREGA { get; set; }
        public string NUMEROENTREGA { get; set; }
        public string COMPLEMENTOENTREGA { get; set; }
        public string NOMEBAIRROENTREGA { get; set; }
        public string NOMECIDADEENTREGA { get; set; }
        public string UFENTREGA { get; set; }
        public string CEPENTREGA { get; set; }
        #endregion Propriedades do Cliente

        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }

        public Nullable<int> IDMOVTEMPOS { get; set; }
        /// <summary>
        /// CONFIRMAENTREGA and FORMAPG are short? codes stored as given; the class attaches no
        /// meaning to their values.
        /// </summary>
        public Nullable<short> CONFIRMAENTREGA { get; set; }
        public Nullable<short> FORMAPG { get; set; }
        public string NUMCOLETA { get; set; }
        public string DESCSTATUSENTREGA { get; set; }
        public string CODTIPOMOV { get; set; }
        public string NOMETIPOMOV { get; set; }
        public string DESCCONDPAGAMENTO { get; set; }
        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public string SERIE { get; set; }
        public string NUMERONOTA { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }
        /// <summary>
        /// The seven dates are independent; no ordering between them is enforced here, and any may
        /// be null.
        /// </summary>
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        public Nullable<System.DateTime> DATAENTREGA { get; set; }
        public Nullable<System.DateTime> DATAENTREGAREAL { get; set; }
        public Nullable<System.DateTime> DATAPREVENTREGA { get; set; }
        public Nullable<System.DateTime> DATACANCELAMENTOMOV { get; set; }
        /// <summary>
        /// VALORBRUTO, VALORLIQUIDO, VALORFINANCEIRO and VALORAFATURAR are stored separately and
        /// not derived from one another, so each must be filled by the code that builds the
        /// instance.
        /// </summary>
        public Nullable<decimal> VALORBRUTO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> VALORFINANCEIRO { get; set; }
        public Nullable<decimal> VALORAFATURAR { get; set; }
        /// <summary>
        /// Stored as supplied; this class does not calculate either weight.
        /// </summary>
        public Nullable<decimal> PESOBRUTO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public string ORDEMCOMPRA { get; set; }
        public string PEDIDOFEITOPOR { get; set; }
        public string INFOENTREGA { get; set; }
        public string CODUSUARIO { get; set; }
        public string CODPBH { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<int> IDNAT { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public int IDTIPOMOV { get; set; }

        public Nullable<bool> ISFRETEFOB { get; set; }
        public Nullable<bool> ISIMPRESSA { get; set; }

        /// <summary>
        /// Four independent nullable flags, where null is distinct from false; TEXTOSUFRAMA is a
        /// separate string and is not built from them.
        /// </summary>
        public Nullable<bool> TEMINCENTIVOICMS { get; set; }
        public Nullable<bool> TEMINCENTIVOIPI { get; set; }
        public Nullable<bool> TEMINCENTIVOPIS { get; set; }
        public Nullable<bool> TEMINCENTIVOCOFINS { get; set; }
        public string TEXTOSUFRAMA { get; set; }
    }
}
