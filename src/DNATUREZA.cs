/*
 * Wide record describing one DNATUREZA entry. It mixes required short and int keys, many string
 * and short flag fields, tax rates in both decimal and double, and a single reference to the
 * EMPRESA type. It has no constructor or methods, so every field keeps its default until set: 0
 * for the required shorts, null for the rest.
 */
namespace CamadaDados
{
    using System;
    
    public partial class DNATUREZA
    {
        /// <summary>
        /// IDEMP is nullable here, while DNATUREZATMOV declares IDEMP as a plain int. Copying from
        /// this class into that one needs .Value or a default, and .Value throws
        /// InvalidOperationException when there is no value.
        /// </summary>
        public Nullable<int> IDEMP { get; set; }
        /// <summary>
        /// CODCOLIGADA is a short here but an int on DREGIAO. Going from short to int is implicit;
        /// the reverse needs a cast, and a value such as 40000 does not fit in a short, whose
        /// maximum is 32767.
        /// </summary>
        public short CODCOLIGADA { get; set; }
        public int IDNAT { get; set; }
        public string CODNAT { get; set; }
        /// <summary>
        /// Several flags are strings rather than bools, so their accepted values are not fixed by
        /// this class.
        /// </summary>
        public string FLAGEST { get; set; }
        public string CODETD { get; set; }
        public string FLAGCF { get; set; }
        public Nullable<short> CODCOLCFO { get; set; }
        public string CODCFO { get; set; }
        public string FLAGPRD { get; set; }
        /// <summary>
        /// IDREGIAO has the same name and short type as DREGIAO.IDREGIAO, but no reference property
        /// links the two here.
        /// </summary>
        public Nullable<short> IDREGIAO { get; set; }
        public Nullable<int> IDPRD { get; set; }
        public string TIPOPRD { get; set; }
        public string NOME { get; set; }
        public string TIPOMOVIMENTO { get; set; }
        public string ORIGEMDESTINO { get; set; }
        /// <summary>
        /// FISCAL, CREDPRESUMIDO, CONTROLAFECHAMENTO and FECHAMENTOST are the non-nullable shorts
        /// in this class. Each reads 0 on a new instance rather than no value.
        /// </summary>
        public short FISCAL { get; set; }
        public string TIPONATICMS { get; set; }
        public string INTEGRACAO { get; set; }
        public string TIPOIPI { get; set; }
        public string CODIGODIPI { get; set; }
        public Nullable<int> NATREVERSA { get; set; }
        public string BASEICMSCOMIPI { get; set; }
        /// <summary>
        /// The ICMS and substitution rates and factors are nullable decimals, so a product such as
        /// ALIQICMS * FATORICMS is null if either is unset.
        /// </summary>
        public Nullable<decimal> ALIQSUBST { get; set; }
        public Nullable<decimal> VALOROPCNAT1 { get; set; }
        public Nullable<decimal> VALOROPCNAT2 { get; set; }
        public Nullable<decimal> VALOROPCNAT3 { get; set; }
        public Nullable<decimal> ALIQICMS { get; set; }
        public Nullable<decimal> FATORICMS { get; set; }
        public Nullable<decimal> FATORSUBST { get; set; }
        /// <summary>
        /// The three ALFAOPCNAT strings sit alongside the three VALOROPCNAT decimals above, with
        /// the same suffixes 1 to 3.
        /// </summary>
        public string ALFAOPCNAT1 { get; set; }
        public string ALFAOPCNAT2 { get; set; }
        public string ALFAOPCNAT3 { get; set; }
        public string TIPODEVOLUCAO { get; set; }
        public short CREDPRESUMIDO { get; set; }
        public short CONTROLAFECHAMENTO { get; set; }
        public string TIPOFECHAMENTO { get; set; }
        public string TIPONATPRESUMIDO { get; set; }
        public string TIPONATDIPI { get; set; }
        public short FECHAMENTOST { get; set; }
        public Nullable<short> CODEVENTO { get; set; }
        public Nullable<short> CODFILIALCFO { get; set; }
        public string CODTCFO { get; set; }
        public Nullable<short> CODEVENTORMLIBER { get; set; }
        public string LANCAIPIEMOUTROSOUISENTOS { get; set; }
        public Nullable<short> CONTROLAVLRCONTABIL { get; set; }
        public Nullable<short> USAALIQUOTADAPI { get; set; }
        public string NIVELFISCALCFOP { get; set; }
        public string CONTRIBUINTE { get; set; }
        public Nullable<int> CODFILIAL { get; set; }
        public string TIPOOPERNESPECIFICA { get; set; }
        public string CLASSIFCFOP { get; set; }
        public Nullable<short> CONTABILIZAPORTOTAL { get; set; }
        public string ORIGEMVALORES { get; set; }
        public Nullable<short> PRAZORETORNO { get; set; }
        public Nullable<short> NUMPRORROGACAO { get; set; }
        /// <summary>
        /// ICMSSEMDESCONTO, AFETABASEICMSST and AFETABASEIPI are nullable ints, while the
        /// neighbouring flags are nullable shorts. Assigning one into the other kind needs a cast
        /// in the int-to-short direction.
        /// </summary>
        public Nullable<int> ICMSSEMDESCONTO { get; set; }
        public Nullable<decimal> FATORREDST { get; set; }
        public string COLOCARREDUCAOEM { get; set; }
        public string SITTRIBUTARIA { get; set; }
        public Nullable<int> AFETABASEICMSST { get; set; }
        public Nullable<short> ICMSDOBRO { get; set; }
        public Nullable<short> IPISEMDESCONTO { get; set; }
        public Nullable<short> LANCAREDPRODISENTOOUOUTROS { get; set; }
        public Nullable<short> ICMSDENTRO { get; set; }
        public Nullable<short> DEDUZMATERIAIS { get; set; }
        public Nullable<short> DEDUZSUBEMPREITADA { get; set; }
        public Nullable<short> TIPOOPCCIVIL { get; set; }
        public string CLASSIFOPCCIVIL { get; set; }
        public Nullable<short> CREDITOOUTORGADO { get; set; }
        public Nullable<short> ICMSINDEXADO { get; set; }
        public Nullable<int> AFETABASEIPI { get; set; }
        public string CODREDBASECALC { get; set; }
        public Nullable<short> ATIVO { get; set; }
        public Nullable<short> ID_EXERCICIO { get; set; }
        public Nullable<short> OPERACAOREFOUTRANF { get; set; }
        public string DESCRICAOCOMPLETA { get; set; }
        public Nullable<short> REDNAFETACAMPOS { get; set; }
        public Nullable<int> CODLOTESALDUS { get; set; }
        public string OPERRETEMCONTRIBSOCIAL { get; set; }
        public Nullable<short> ICMSMETADE { get; set; }
        public Nullable<short> OPERACAOESPECIALCAFE { get; set; }
        public Nullable<short> TIPOICMSNCONTABIL { get; set; }
        public Nullable<short> ICMSSTANTECIPADO { get; set; }
        public Nullable<short> IDGRUPO { get; set; }
        /// <summary>
        /// SPDIPI, SPDPIS and SPDCOFINS are strings with no constraint in this class.
        /// </summary>
        public string SPDIPI { get; set; }
        public string SPDPIS { get; set; }
        public string SPDCOFINS { get; set; }
        /// <summary>
        /// These four rates are doubles, unlike AliqIRRF and the decimal ICMS rates. In double, 0.1
        /// + 0.2 gives 0.30000000000000004, while the same sum in decimal is exactly 0.3.
        /// </summary>
        public Nullable<double> AliqIPI { get; set; }
        public Nullable<double> AliqISS { get; set; }
        public Nullable<double> AliqPIS { get; set; }
        public Nullable<double> AliqCOFINS { get; set; }
        public string DispositivoLegal { get; set; }
        public Nullable<decimal> AliqIRRF { get; set; }
        /// <summary>
        /// The ...ComFrete and ...ComCliche members are nullable shorts, so each can be unset as
        /// well as hold any short value.
        /// </summary>
        public Nullable<short> BASEICMSComFrete { get; set; }
        public Nullable<short> BASEIPIcomFrete { get; set; }
        public Nullable<short> BASEICMSComCliche { get; set; }
        public Nullable<short> BASEIPIComCliche { get; set; }
        public Nullable<short> IPIEmOutrosValores { get; set; }
        public string EnquadramentoIPI { get; set; }
        public Nullable<short> BASEPISComFrete { get; set; }
        public Nullable<short> BASECOFINSComFrete { get; set; }
        public Nullable<short> BASEPISComCliche { get; set; }
        public Nullable<short> BASECOFINSComCliche { get; set; }
        public Nullable<short> FreteEmDespesasAdd { get; set; }
        public string NATREMESSA { get; set; }
        public Nullable<decimal> REDUCAOBASEICMS { get; set; }
    
        /// <summary>
        /// The only reference property; it sits beside the nullable IDEMP above.
        /// </summary>
        public virtual EMPRESA EMPRESA { get; set; }
    }
}
