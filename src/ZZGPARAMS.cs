/*
 * Carries one parameters record as plain get/set properties with no logic or validation. Every
 * member except IDPARAMS and IDMOV is nullable or a string, so a new object reads 0 for those two
 * and null for all the rest.
 */
using System;

namespace CamadaDados
{
    public class ZZGPARAMS
    {
        public int IDPARAMS { get; set; }
        public Nullable<int> IDEMP { get; set; }
        /// <summary>
        /// IDMOV is a plain int while IDMOV2 and IDMOV3 are nullable, so code reading IDMOV cannot
        /// tell an unset value from 0.
        /// </summary>
        public int IDMOV { get; set; }
        public Nullable<int> IDMOV2 { get; set; }
        public Nullable<int> IDMOV3 { get; set; }
        public Nullable<System.DateTime> ErrorEPA { get; set; }
        public Nullable<System.DateTime> ErrorExp { get; set; }
        public Nullable<System.DateTime> ErrorEnt { get; set; }
        public Nullable<int> NumValide { get; set; }
        public Nullable<short> CODCOLIGADA { get; set; }
        public Nullable<System.DateTime> DataApura { get; set; }
        public Nullable<System.DateTime> DataApuraBalcao { get; set; }
        public Nullable<System.DateTime> DataApuraEncom { get; set; }
        public Nullable<System.DateTime> DataApuraExped { get; set; }
        /// <summary>
        /// These flags are int?, whereas APURANDOCAIXA is short? and FECHANDOCAIXA is byte?.
        /// Assigning an int? to either of those needs an explicit cast, and in an unchecked context
        /// a runtime value of 300 cast to byte becomes 44.
        /// </summary>
        public Nullable<int> APRURANDOBALCAO { get; set; }
        public Nullable<int> APRURANDOENCOM { get; set; }
        public Nullable<int> APRURANDOEXPED { get; set; }
        public Nullable<int> IDCLIENTEALVO { get; set; }
        /// <summary>
        /// The rates are decimal?, so arithmetic with an unset rate yields null. For example, 100m
        /// * AliqPIS is null when AliqPIS has no value.
        /// </summary>
        public Nullable<decimal> AliqPIS { get; set; }
        public Nullable<decimal> AliqCOFINS { get; set; }
        public Nullable<decimal> AliqISS { get; set; }
        public Nullable<System.DateTime> DataUltimaAgenda { get; set; }
        public Nullable<short> APURANDOCAIXA { get; set; }
        public Nullable<System.DateTime> DataApuraCAIXA { get; set; }
        /// <summary>
        /// The string fields default to null, not to an empty string.
        /// </summary>
        public string textoPadraoBoleto { get; set; }
        public Nullable<int> validadeOrcamento { get; set; }
        public Nullable<int> vencimentoOrcamento { get; set; }
        public string horaCarroDefinido { get; set; }
        public Nullable<decimal> ValorMinimoDP { get; set; }
        public Nullable<System.DateTime> DataFechamentoInsumos { get; set; }
        public Nullable<byte> FECHANDOCAIXA { get; set; }
        public string FUSOEMISSAO { get; set; }
        public string FUSOSAIDA { get; set; }
        public Nullable<System.DateTime> DataSaidaRota { get; set; }
        /// <summary>
        /// The HoraApura* fields are DateTime?, while LIMITEHORATRANSP and LIMITEHORACASASOL below
        /// are TimeSpan?, so comparing the two kinds first needs a conversion such as
        /// DateTime.TimeOfDay.
        /// </summary>
        public Nullable<System.DateTime> HoraApuraBalcao { get; set; }
        public Nullable<System.DateTime> HoraApuraEncom { get; set; }
        public Nullable<System.DateTime> HoraApuraExped { get; set; }
        public Nullable<int> IDMOVPERSONALINICIO { get; set; }
        public Nullable<int> IDMOVPERSONALFIM { get; set; }
        public Nullable<int> IDMOVBALCAOINICIO { get; set; }
        public Nullable<int> IDMOVBALCAOFIM { get; set; }
        public Nullable<int> IDMOVEXPEDICAOINICIO { get; set; }
        public Nullable<int> IDMOVEXPEDICAOFIM { get; set; }
        public Nullable<int> IDMOVREPOSICAOINICIO { get; set; }
        public Nullable<int> IDMOVREPOSICAOFIM { get; set; }
        public Nullable<System.DateTime> DataApuraReposicao { get; set; }
        public Nullable<int> APRURANDOReposicao { get; set; }
        public Nullable<System.DateTime> HoraApuraReposicao { get; set; }
        public Nullable<int> IDMOVPERSONAL { get; set; }
        public Nullable<int> IDMOVBALCAO { get; set; }
        public Nullable<int> IDMOVEXPEDICAO { get; set; }
        public Nullable<int> IDMOVREPOSICAO { get; set; }
        public string UTILIZANDOEMISSOR { get; set; }
        public Nullable<System.DateTime> DATAAPLICACAOPRECO { get; set; }
        public Nullable<decimal> ValorMinimoAdiantamento { get; set; }
        public string TextoLinkPBHnaNFe { get; set; }
        /// <summary>
        /// This flag has three states: null, true or false. A test such as ISSERVIDORLINUX == true
        /// treats null as false, whereas reading .Value when it is null throws
        /// InvalidOperationException.
        /// </summary>
        public Nullable<bool> ISSERVIDORLINUX { get; set; }
        public Nullable<int> IDCAIXAPADRAO { get; set; }
        public Nullable<decimal> PERCENTUALSIMPLES { get; set; }
        public Nullable<System.DateTime> INICIOEMITIREAPSOLDIST { get; set; }
        public Nullable<System.DateTime> FIMEMITIREAPSOLDIST { get; set; }
        public Nullable<System.TimeSpan> LIMITEHORATRANSP { get; set; }
        public Nullable<System.TimeSpan> LIMITEHORACASASOL { get; set; }
        public Nullable<System.DateTime> ULTIMAEXECCRIADORPED { get; set; }
    }
}
