/*
 * Holds one record as public auto-properties with no validation, plus a shallow Clone.
 * IDPRODTRIBUTACAO and IDCLIENTETIPO are typed views over the strings TIPOPRD and CODTCFO: they
 * parse the text as an integer on read and write it back as text. ENTRADASAIDA is a second name
 * for TIPOMOVIMENTO. Each pair shares one stored value, so callers may set either side, and the
 * other side follows.
 */
using System;
using System.Data.SqlClient;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// ICloneable is met by Clone below, which returns object, so callers must cast the result back
    /// to BD_DNatureza.
    /// </summary>
    public class BD_DNatureza: ICloneable

    {

		 public int? IDEMP { get; set; }
		 /// <summary>
		 /// CODCOLIGADA, FISCAL, CREDPRESUMIDO, CONTROLAFECHAMENTO and FECHAMENTOST are
		 /// non-nullable shorts, so an unset value reads as 0, not null.
		 /// </summary>
		 public short CODCOLIGADA { get; set; }
		 public int IDNAT { get; set; }
		 public string CODNAT { get; set; }
		 public string FLAGEST { get; set; }
		 public string CODETD { get; set; }
		 public string FLAGCF { get; set; }
		 public short? CODCOLCFO { get; set; }
		 public string CODCFO { get; set; }
		 public string FLAGPRD { get; set; }
		 public short? IDREGIAO { get; set; }
		 public int? IDPRD { get; set; }
		 /// <summary>
		 /// TIPOPRD is the storage behind IDPRODTRIBUTACAO below, whose getter uses Int32.TryParse:
		 /// "42" reads as 42, while null, empty or "A1" read as null. Setting IDPRODTRIBUTACAO to
		 /// 42 stores "42", and setting it to null stores an empty string, because
		 /// Nullable.ToString returns one.
		 /// </summary>
		 public string TIPOPRD { get; set; }
		  // valor inserido como string no campo varchar
		public int? IDPRODTRIBUTACAO { get { int valorTemp; if(Int32.TryParse(TIPOPRD, out valorTemp)) return valorTemp; else return null; } set { TIPOPRD = value.ToString(); } } 
		 public string NOME { get; set; }
		 /// <summary>
		 /// TIPOMOVIMENTO and ENTRADASAIDA below read and write the same value, so assigning either
		 /// one changes both.
		 /// </summary>
		 public string TIPOMOVIMENTO { get; set; }
		  // descrição para o campo TIPOMOVIMENTO
		public string ENTRADASAIDA { get { return this.TIPOMOVIMENTO; } set { this.TIPOMOVIMENTO = value; } } 
		 public string ORIGEMDESTINO { get; set; }
		 public short FISCAL { get; set; }
		 public string TIPONATICMS { get; set; }
		 public string INTEGRACAO { get; set; }
		 public string TIPOIPI { get; set; }
		 public string CODIGODIPI { get; set; }
		 public int? NATREVERSA { get; set; }
		 public string BASEICMSCOMIPI { get; set; }
		 public decimal? ALIQSUBST { get; set; }
		 public decimal? VALOROPCNAT1 { get; set; }
		 public decimal? VALOROPCNAT2 { get; set; }
		 public decimal? VALOROPCNAT3 { get; set; }
		 public decimal? ALIQICMS { get; set; }
		 public decimal? FATORICMS { get; set; }
		 public decimal? FATORSUBST { get; set; }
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
		 public short? CODEVENTO { get; set; }
		 public short? CODFILIALCFO { get; set; }
		 /// <summary>
		 /// CODTCFO backs IDCLIENTETIPO below in the same way TIPOPRD backs IDPRODTRIBUTACAO: text
		 /// that fails Int32.TryParse reads back as null, and setting null stores an empty string.
		 /// </summary>
		 public string CODTCFO { get; set; }
		  // valor inserido como string no campo varchar
		public int? IDCLIENTETIPO { get { int valorTemp; if(Int32.TryParse(CODTCFO, out valorTemp)) return valorTemp; else return null; } set { CODTCFO = value.ToString(); } } 
		 public short? CODEVENTORMLIBER { get; set; }
		 public string LANCAIPIEMOUTROSOUISENTOS { get; set; }
		 public short? CONTROLAVLRCONTABIL { get; set; }
		 public short? USAALIQUOTADAPI { get; set; }
		 public string NIVELFISCALCFOP { get; set; }
		 public string CONTRIBUINTE { get; set; }
		 public int? CODFILIAL { get; set; }
		 public string TIPOOPERNESPECIFICA { get; set; }
		 public string CLASSIFCFOP { get; set; }
		 public short? CONTABILIZAPORTOTAL { get; set; }
		 public string ORIGEMVALORES { get; set; }
		 public short? PRAZORETORNO { get; set; }
		 public short? NUMPRORROGACAO { get; set; }
		 public int? ICMSSEMDESCONTO { get; set; }
		 public decimal? FATORREDST { get; set; }
		 public string COLOCARREDUCAOEM { get; set; }
		 public string SITTRIBUTARIA { get; set; }
		 public int? AFETABASEICMSST { get; set; }
		 public short? ICMSDOBRO { get; set; }
		 public short? IPISEMDESCONTO { get; set; }
		 public short? LANCAREDPRODISENTOOUOUTROS { get; set; }
		 public short? ICMSDENTRO { get; set; }
		 public short? DEDUZMATERIAIS { get; set; }
		 public short? DEDUZSUBEMPREITADA { get; set; }
		 public short? TIPOOPCCIVIL { get; set; }
		 public string CLASSIFOPCCIVIL { get; set; }
		 public short? CREDITOOUTORGADO { get; set; }
		 public short? ICMSINDEXADO { get; set; }
		 public int? AFETABASEIPI { get; set; }
		 public string CODREDBASECALC { get; set; }
		 public short? ATIVO { get; set; }
		 public short? ID_EXERCICIO { get; set; }
		 public short? OPERACAOREFOUTRANF { get; set; }
		 public string DESCRICAOCOMPLETA { get; set; }
		 public short? REDNAFETACAMPOS { get; set; }
		 public int? CODLOTESALDUS { get; set; }
		 public string OPERRETEMCONTRIBSOCIAL { get; set; }
		 public short? ICMSMETADE { get; set; }
		 public short? OPERACAOESPECIALCAFE { get; set; }
		 public short? TIPOICMSNCONTABIL { get; set; }
		 public short? ICMSSTANTECIPADO { get; set; }
		 public short? IDGRUPO { get; set; }
		 public string SPDIPI { get; set; }
		 public string SPDPIS { get; set; }
		 public string SPDCOFINS { get; set; }
		 /// <summary>
		 /// AliqIPI, AliqISS, AliqPIS and AliqCOFINS are double?, while AliqIRRF, ALIQICMS and
		 /// ALIQSUBST are decimal?, so arithmetic mixing them needs an explicit cast.
		 /// </summary>
		 public double? AliqIPI { get; set; }
		 public double? AliqISS { get; set; }
		 public double? AliqPIS { get; set; }
		 public double? AliqCOFINS { get; set; }
		 public string DispositivoLegal { get; set; }
		 public decimal? AliqIRRF { get; set; }
		 public short? BASEICMSComFrete { get; set; }
		 public short? BASEIPIcomFrete { get; set; }
		 public short? BASEICMSComCliche { get; set; }
		 public short? BASEIPIComCliche { get; set; }
		 public short? IPIEmOutrosValores { get; set; }
		 public string EnquadramentoIPI { get; set; }
		 public short? BASEPISComFrete { get; set; }
		 public short? BASECOFINSComFrete { get; set; }
		 public short? BASEPISComCliche { get; set; }
		 public short? BASECOFINSComCliche { get; set; }
		 public short? FreteEmDespesasAdd { get; set; }
		 public string NATREMESSA { get; set; }
		 public decimal? REDUCAOBASEICMS { get; set; }

        /// <summary>
        /// MemberwiseClone copies every property value. Since all of them are value types or
        /// immutable strings, changing a property on the copy leaves the original untouched.
        /// </summary>
        public object Clone()
        {
            try
            {
                return this.MemberwiseClone();
            }
            catch (Exception ex)
            {
                // Any failure is handed to Excecao.lancarExcecao with a null second argument, and
                // the exception it returns is thrown in place of the original one.
                throw Excecao.lancarExcecao(ex, null);
            }
        }
	}
}
