/*
 * Exposes one BD_DNatureza record as a flat, read-only set of columns by forwarding each property
 * to that wrapped object, plus three columns taken from a separately assigned BD_TipoIPI. Callers
 * fill the object by setting the two wrapper properties, and every other member only reads. Each
 * column is computed on every read, so later edits to an assigned object show up at once. When a
 * wrapper has not been set, its getter returns a new instance that is not kept, so column reads
 * still return a value instead of throwing, and the result is whatever that fresh object holds.
 */
using CamadaDados;
using System;

namespace CamadaDados.Modelos
{
    public class RL_DNatureza
    {
        /// <summary>
        /// Backing field for the nature record; it stays null until the setter runs, and the getter
        /// never writes to it.
        /// </summary>
        private BD_DNatureza bD_DNatureza;
        /// <summary>
        /// Backing field for the IPI type record, set independently of bD_DNatureza, so either can
        /// be null while the other is set.
        /// </summary>
        private BD_TipoIPI bD_TipoIPI;
        /// <summary>
        /// Setting this replaces the source of every column from IDEMP to REDUCAOBASEICMS at once;
        /// assigning null brings back the fallback behaviour.
        /// </summary>
        public BD_DNatureza BD_DNatureza
        {
            get
            {
                // The fallback object is created on every read and not stored, so with the field
                // null, BD_DNatureza.NOME = "x" changes a throwaway instance and a later NOME
                // reads from yet another new one; assign a whole object through the setter
                // instead.
                if (bD_DNatureza == null) { return new BD_DNatureza(); }
                return bD_DNatureza;
            }
            set
            {
                // The assigned object is held by reference, so changes made to it later are
                // visible through the column properties.
                bD_DNatureza = value;
            }
        }
        /// <summary>
        /// Each forwarding property goes back through the BD_DNatureza getter, so with nothing
        /// assigned, one read of IDEMP and another of NOME build two separate fresh instances.
        /// </summary>
        public int? IDEMP { get { return BD_DNatureza.IDEMP; } }
        public Int16 CODCOLIGADA { get { return BD_DNatureza.CODCOLIGADA; } }
        /// <summary>
        /// Non-nullable columns such as IDNAT and CODCOLIGADA still return a value when no record
        /// is set, taken from the fresh instance, so these alone can't tell an unset object from a
        /// loaded row.
        /// </summary>
        public int IDNAT { get { return BD_DNatureza.IDNAT; } }
        public string CODNAT { get { return BD_DNatureza.CODNAT; } }
        public string FLAGEST { get { return BD_DNatureza.FLAGEST; } }
        public string CODETD { get { return BD_DNatureza.CODETD; } }
        public string FLAGCF { get { return BD_DNatureza.FLAGCF; } }
        public Int16? CODCOLCFO { get { return BD_DNatureza.CODCOLCFO; } }
        public string CODCFO { get { return BD_DNatureza.CODCFO; } }
        public string FLAGPRD { get { return BD_DNatureza.FLAGPRD; } }
        public Int16? IDREGIAO { get { return BD_DNatureza.IDREGIAO; } }
        public int? IDPRD { get { return BD_DNatureza.IDPRD; } }
        public string TIPOPRD { get { return BD_DNatureza.TIPOPRD; } }
        public string NOME { get { return BD_DNatureza.NOME; } }
        public string TIPOMOVIMENTO { get { return BD_DNatureza.TIPOMOVIMENTO; } }
        public string ORIGEMDESTINO { get { return BD_DNatureza.ORIGEMDESTINO; } }
        public Int16 FISCAL { get { return BD_DNatureza.FISCAL; } }
        public string TIPONATICMS { get { return BD_DNatureza.TIPONATICMS; } }
        public string INTEGRACAO { get { return BD_DNatureza.INTEGRACAO; } }
        /// <summary>
        /// TIPOIPI is read from the nature record, while DESCTIPOIPI, CalculaIPI and PercentualIPI
        /// below read the separately assigned BD_TipoIPI; nothing in this class loads or matches
        /// one from the other.
        /// </summary>
        public string TIPOIPI { get { return BD_DNatureza.TIPOIPI; } }
        public string CODIGODIPI { get { return BD_DNatureza.CODIGODIPI; } }
        public int? NATREVERSA { get { return BD_DNatureza.NATREVERSA; } }
        public string BASEICMSCOMIPI { get { return BD_DNatureza.BASEICMSCOMIPI; } }
        public decimal? ALIQSUBST { get { return BD_DNatureza.ALIQSUBST; } }
        public decimal? VALOROPCNAT1 { get { return BD_DNatureza.VALOROPCNAT1; } }
        public decimal? VALOROPCNAT2 { get { return BD_DNatureza.VALOROPCNAT2; } }
        public decimal? VALOROPCNAT3 { get { return BD_DNatureza.VALOROPCNAT3; } }
        public decimal? ALIQICMS { get { return BD_DNatureza.ALIQICMS; } }
        public decimal? FATORICMS { get { return BD_DNatureza.FATORICMS; } }
        public decimal? FATORSUBST { get { return BD_DNatureza.FATORSUBST; } }
        public string ALFAOPCNAT1 { get { return BD_DNatureza.ALFAOPCNAT1; } }
        public string ALFAOPCNAT2 { get { return BD_DNatureza.ALFAOPCNAT2; } }
        public string ALFAOPCNAT3 { get { return BD_DNatureza.ALFAOPCNAT3; } }
        public string TIPODEVOLUCAO { get { return BD_DNatureza.TIPODEVOLUCAO; } }
        public Int16 CREDPRESUMIDO { get { return BD_DNatureza.CREDPRESUMIDO; } }
        public Int16 CONTROLAFECHAMENTO { get { return BD_DNatureza.CONTROLAFECHAMENTO; } }
        public string TIPOFECHAMENTO { get { return BD_DNatureza.TIPOFECHAMENTO; } }
        public string TIPONATPRESUMIDO { get { return BD_DNatureza.TIPONATPRESUMIDO; } }
        public string TIPONATDIPI { get { return BD_DNatureza.TIPONATDIPI; } }
        public Int16 FECHAMENTOST { get { return BD_DNatureza.FECHAMENTOST; } }
        public Int16? CODEVENTO { get { return BD_DNatureza.CODEVENTO; } }
        public Int16? CODFILIALCFO { get { return BD_DNatureza.CODFILIALCFO; } }
        public string CODTCFO { get { return BD_DNatureza.CODTCFO; } }
        public Int16? CODEVENTORMLIBER { get { return BD_DNatureza.CODEVENTORMLIBER; } }
        public string LANCAIPIEMOUTROSOUISENTOS { get { return BD_DNatureza.LANCAIPIEMOUTROSOUISENTOS; } }
        public Int16? CONTROLAVLRCONTABIL { get { return BD_DNatureza.CONTROLAVLRCONTABIL; } }
        public Int16? USAALIQUOTADAPI { get { return BD_DNatureza.USAALIQUOTADAPI; } }
        public string NIVELFISCALCFOP { get { return BD_DNatureza.NIVELFISCALCFOP; } }
        public string CONTRIBUINTE { get { return BD_DNatureza.CONTRIBUINTE; } }
        public int? CODFILIAL { get { return BD_DNatureza.CODFILIAL; } }
        public string TIPOOPERNESPECIFICA { get { return BD_DNatureza.TIPOOPERNESPECIFICA; } }
        public string CLASSIFCFOP { get { return BD_DNatureza.CLASSIFCFOP; } }
        public Int16? CONTABILIZAPORTOTAL { get { return BD_DNatureza.CONTABILIZAPORTOTAL; } }
        public string ORIGEMVALORES { get { return BD_DNatureza.ORIGEMVALORES; } }
        public Int16? PRAZORETORNO { get { return BD_DNatureza.PRAZORETORNO; } }
        public Int16? NUMPRORROGACAO { get { return BD_DNatureza.NUMPRORROGACAO; } }
        public int? ICMSSEMDESCONTO { get { return BD_DNatureza.ICMSSEMDESCONTO; } }
        public decimal? FATORREDST { get { return BD_DNatureza.FATORREDST; } }
        public string COLOCARREDUCAOEM { get { return BD_DNatureza.COLOCARREDUCAOEM; } }
        public string SITTRIBUTARIA { get { return BD_DNatureza.SITTRIBUTARIA; } }
        public int? AFETABASEICMSST { get { return BD_DNatureza.AFETABASEICMSST; } }
        public Int16? ICMSDOBRO { get { return BD_DNatureza.ICMSDOBRO; } }
        public Int16? IPISEMDESCONTO { get { return BD_DNatureza.IPISEMDESCONTO; } }
        public Int16? LANCAREDPRODISENTOOUOUTROS { get { return BD_DNatureza.LANCAREDPRODISENTOOUOUTROS; } }
        public Int16? ICMSDENTRO { get { return BD_DNatureza.ICMSDENTRO; } }
        public Int16? DEDUZMATERIAIS { get { return BD_DNatureza.DEDUZMATERIAIS; } }
        public Int16? DEDUZSUBEMPREITADA { get { return BD_DNatureza.DEDUZSUBEMPREITADA; } }
        public Int16? TIPOOPCCIVIL { get { return BD_DNatureza.TIPOOPCCIVIL; } }
        public string CLASSIFOPCCIVIL { get { return BD_DNatureza.CLASSIFOPCCIVIL; } }
        public Int16? CREDITOOUTORGADO { get { return BD_DNatureza.CREDITOOUTORGADO; } }
        public Int16? ICMSINDEXADO { get { return BD_DNatureza.ICMSINDEXADO; } }
        public int? AFETABASEIPI { get { return BD_DNatureza.AFETABASEIPI; } }
        public string CODREDBASECALC { get { return BD_DNatureza.CODREDBASECALC; } }
        public Int16? ATIVO { get { return BD_DNatureza.ATIVO; } }
        public Int16? ID_EXERCICIO { get { return BD_DNatureza.ID_EXERCICIO; } }
        public Int16? OPERACAOREFOUTRANF { get { return BD_DNatureza.OPERACAOREFOUTRANF; } }
        public string DESCRICAOCOMPLETA { get { return BD_DNatureza.DESCRICAOCOMPLETA; } }
        public Int16? REDNAFETACAMPOS { get { return BD_DNatureza.REDNAFETACAMPOS; } }
        public int? CODLOTESALDUS { get { return BD_DNatureza.CODLOTESALDUS; } }
        public string OPERRETEMCONTRIBSOCIAL { get { return BD_DNatureza.OPERRETEMCONTRIBSOCIAL; } }
        public Int16? ICMSMETADE { get { return BD_DNatureza.ICMSMETADE; } }
        public Int16? OPERACAOESPECIALCAFE { get { return BD_DNatureza.OPERACAOESPECIALCAFE; } }
        public Int16? TIPOICMSNCONTABIL { get { return BD_DNatureza.TIPOICMSNCONTABIL; } }
        public Int16? ICMSSTANTECIPADO { get { return BD_DNatureza.ICMSSTANTECIPADO; } }
        public Int16? IDGRUPO { get { return BD_DNatureza.IDGRUPO; } }
        public string SPDIPI { get { return BD_DNatureza.SPDIPI; } }
        public string SPDPIS { get { return BD_DNatureza.SPDPIS; } }
        public string SPDCOFINS { get { return BD_DNatureza.SPDCOFINS; } }
        /// <summary>
        /// The IPI, ISS, PIS and COFINS rates are double?, while AliqIRRF and the ICMS rates are
        /// decimal?, so arithmetic that mixes them needs an explicit cast in C#.
        /// </summary>
        public double? AliqIPI { get { return BD_DNatureza.AliqIPI; } }
        public double? AliqISS { get { return BD_DNatureza.AliqISS; } }
        public double? AliqPIS { get { return BD_DNatureza.AliqPIS; } }
        public double? AliqCOFINS { get { return BD_DNatureza.AliqCOFINS; } }
        public string DispositivoLegal { get { return BD_DNatureza.DispositivoLegal; } }
        public decimal? AliqIRRF { get { return BD_DNatureza.AliqIRRF; } }
        public Int16? BASEICMSComFrete { get { return BD_DNatureza.BASEICMSComFrete; } }
        public Int16? BASEIPIcomFrete { get { return BD_DNatureza.BASEIPIcomFrete; } }
        public Int16? BASEICMSComCliche { get { return BD_DNatureza.BASEICMSComCliche; } }
        public Int16? BASEIPIComCliche { get { return BD_DNatureza.BASEIPIComCliche; } }
        public Int16? IPIEmOutrosValores { get { return BD_DNatureza.IPIEmOutrosValores; } }
        public string EnquadramentoIPI { get { return BD_DNatureza.EnquadramentoIPI; } }
        public Int16? BASEPISComFrete { get { return BD_DNatureza.BASEPISComFrete; } }
        public Int16? BASECOFINSComFrete { get { return BD_DNatureza.BASECOFINSComFrete; } }
        public Int16? BASEPISComCliche { get { return BD_DNatureza.BASEPISComCliche; } }
        public Int16? BASECOFINSComCliche { get { return BD_DNatureza.BASECOFINSComCliche; } }
        public Int16? FreteEmDespesasAdd { get { return BD_DNatureza.FreteEmDespesasAdd; } }
        public string NATREMESSA { get { return BD_DNatureza.NATREMESSA; } }
        /// <summary>
        /// This is the last column forwarded from the nature record; a new field on BD_DNatureza
        /// appears here only if a matching forwarding property is added.
        /// </summary>
        public decimal? REDUCAOBASEICMS { get { return BD_DNatureza.REDUCAOBASEICMS; } }

        /// <summary>
        /// Same pattern as BD_DNatureza: when unset, it returns a new instance that is not stored,
        /// so the three IPI columns below still answer without a type record.
        /// </summary>
        public BD_TipoIPI BD_TipoIPI
        {
            get
            {
                if (bD_TipoIPI == null) { return new BD_TipoIPI(); }
                return bD_TipoIPI;
            }
            set
            {
                bD_TipoIPI = value;
            }
        }
        /// <summary>
        /// CalculaIPI and PercentualIPI below return the wrapped object's Calcula and Percentual
        /// under different names.
        /// </summary>
        public string DESCTIPOIPI { get { return BD_TipoIPI.DESCTIPOIPI; } }
        public Int16? CalculaIPI { get { return BD_TipoIPI.Calcula; } }
        public decimal? PercentualIPI { get { return BD_TipoIPI.Percentual; } }
        /// <summary>
        /// Lists only BD_TipoIPI; the main BD_DNatureza record has no member here.
        /// </summary>
        public enum TABELAS { BD_TipoIPI }
    }
}
