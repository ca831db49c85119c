/*
 * Holds one flat BD_Params record of settings as plain properties, with no logic or validation.
 * Almost every member is Nullable<>, so readers must handle null. IDMOV is the only non-nullable
 * int and defaults to 0 on a new instance.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_Params
    {
        public Nullable<int> IDEMP { get; set; }
        public int IDMOV { get; set; }
        public Nullable<int> IDMOV2 { get; set; }
        public Nullable<int> IDMOV3 { get; set; }
        /// <summary>
        /// The three ERROR* members are typed as DateTime values, not as codes or text.
        /// </summary>
        public Nullable<System.DateTime> ERROREPA { get; set; }
        public Nullable<System.DateTime> ERROREXP { get; set; }
        public Nullable<System.DateTime> ERRORENT { get; set; }
        public Nullable<int> NUMVALIDE { get; set; }
        public Nullable<short> CODCOLIGADA { get; set; }
        public Nullable<System.DateTime> DATAAPURA { get; set; }
        public Nullable<System.DateTime> DATAAPURABALCAO { get; set; }
        public Nullable<System.DateTime> DATAAPURAENCOM { get; set; }
        public Nullable<System.DateTime> DATAAPURAEXPED { get; set; }
        /// <summary>
        /// The APRURANDO* members are Nullable&lt;int&gt;, while APURANDOCAIXA is
        /// Nullable&lt;short&gt; and FECHANDOCAIXA is Nullable&lt;byte&gt;. Assigning an int
        /// variable to either of those two needs an explicit cast, e.g. (short)x.
        /// </summary>
        public Nullable<int> APRURANDOBALCAO { get; set; }
        public Nullable<int> APRURANDOENCOM { get; set; }
        public Nullable<int> APRURANDOEXPED { get; set; }
        public Nullable<int> IDCLIENTEALVO { get; set; }
        public Nullable<decimal> ALIQPIS { get; set; }
        public Nullable<decimal> ALIQCOFINS { get; set; }
        public Nullable<decimal> ALIQISS { get; set; }
        public Nullable<System.DateTime> DATAULTIMAAGENDA { get; set; }
        public Nullable<short> APURANDOCAIXA { get; set; }
        public Nullable<System.DateTime> DATAAPURACAIXA { get; set; }
        public string TEXTOPADRAOBOLETO { get; set; }
        public Nullable<int> VALIDADEORCAMENTO { get; set; }
        public Nullable<int> VENCIMENTOORCAMENTO { get; set; }
        /// <summary>
        /// HORACARRODEFINIDO is a string, unlike the DateTime HORAAPURA* members, so nothing here
        /// checks or parses its format.
        /// </summary>
        public string HORACARRODEFINIDO { get; set; }
        public Nullable<decimal> VALORMINIMODP { get; set; }
        public Nullable<System.DateTime> DATAFECHAMENTOINSUMOS { get; set; }
        public Nullable<byte> FECHANDOCAIXA { get; set; }
        /// <summary>
        /// FUSOEMISSAO and FUSOSAIDA are plain strings, and this class does no lookup or conversion
        /// with them.
        /// </summary>
        public string FUSOEMISSAO { get; set; }
        public string FUSOSAIDA { get; set; }
        public Nullable<System.DateTime> DATASAIDAROTA { get; set; }
        public Nullable<System.DateTime> HORAAPURABALCAO { get; set; }
        public Nullable<System.DateTime> HORAAPURAENCOM { get; set; }
        public Nullable<System.DateTime> HORAAPURAEXPED { get; set; }
        /// <summary>
        /// These come in ...INICIO/...FIM pairs for PERSONAL, BALCAO, EXPEDICAO and REPOSICAO, each
        /// end nullable. Nothing here requires INICIO to be at most FIM.
        /// </summary>
        public Nullable<int> IDMOVPERSONALINICIO { get; set; }
        public Nullable<int> IDMOVPERSONALFIM { get; set; }
        public Nullable<int> IDMOVBALCAOINICIO { get; set; }
        public Nullable<int> IDMOVBALCAOFIM { get; set; }
        public Nullable<int> IDMOVEXPEDICAOINICIO { get; set; }
        public Nullable<int> IDMOVEXPEDICAOFIM { get; set; }
        public Nullable<int> IDMOVREPOSICAOINICIO { get; set; }
        public Nullable<int> IDMOVREPOSICAOFIM { get; set; }
        public Nullable<System.DateTime> DATAAPURAREPOSICAO { get; set; }
        public Nullable<int> APRURANDOREPOSICAO { get; set; }
        public Nullable<System.DateTime> HORAAPURAREPOSICAO { get; set; }
        /// <summary>
        /// These four single IDMOV* values are separate properties from the INICIO/FIM pairs above,
        /// and nothing links them.
        /// </summary>
        public Nullable<int> IDMOVPERSONAL { get; set; }
        public Nullable<int> IDMOVBALCAO { get; set; }
        public Nullable<int> IDMOVEXPEDICAO { get; set; }
        public Nullable<int> IDMOVREPOSICAO { get; set; }
        public string UTILIZANDOEMISSOR { get; set; }
        public Nullable<System.DateTime> DATAAPLICACAOPRECO { get; set; }
        public Nullable<decimal> VALORMINIMOADIANTAMENTO { get; set; }
        public string TEXTOLINKPBHNANFE { get; set; }
        /// <summary>
        /// ISSERVIDORLINUX is Nullable&lt;bool&gt;, so null is neither true nor false, and a test
        /// written as == true treats null as false.
        /// </summary>
        public Nullable<bool> ISSERVIDORLINUX { get; set; }
        public Nullable<int> IDCAIXAPADRAO { get; set; }
        public Nullable<decimal> PERCENTUALSIMPLES { get; set; }
        public Nullable<System.DateTime> INICIOEMITIREAPSOLDIST { get; set; }
        public Nullable<System.DateTime> FIMEMITIREAPSOLDIST { get; set; }
        public Nullable<System.DateTime> ULTIMAEXECCRIADORPED { get; set; }
    }
}
