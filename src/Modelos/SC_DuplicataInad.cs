/*
 * Flat read model for one row that places display texts such as NOMEEMPRESA, DESCCAIXA and the
 * ...PRI contact strings beside the raw columns. It has no logic. Most members are Nullable<>, and
 * IDDUP and VALORCREDITO are the only non-nullable value types.
 */
using System;


namespace CamadaDados.Modelos
{
    public class SC_DuplicataInad
    {
        public string NOMEEMPRESA { get; set; }
        public string DESCCAIXA { get; set; }
        public string DESCTIPORECEBIMENTO { get; set; }
        public string DESCSTATUSCOBRANCA { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        /// <summary>
        /// The ...PRI members are plain strings filled by whoever builds this object, and nothing
        /// here looks them up.
        /// </summary>
        public string TELEFONE1PRI { get; set; }
        public string NOMEBAIRROPRI { get; set; }
        public string NOMECIDADEPRI { get; set; }
        public string UFPRI { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDVENCARGO { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public Nullable<int> IDEMP { get; set; }
        public int IDDUP { get; set; }
        public string NUMERO { get; set; }
        /// <summary>
        /// BARRASNUMERO, BARRASCODIGO and BARRASDIGITAVEL are plain strings, with no format or
        /// digit validation here.
        /// </summary>
        public string BARRASNUMERO { get; set; }
        public string BARRASCODIGO { get; set; }
        public string BARRASDIGITAVEL { get; set; }
        public string CNABNUMERO { get; set; }
        public Nullable<bool> ISRECEBIMENTO { get; set; }
        public Nullable<int> IDSTATUSDUP { get; set; }
        public Nullable<int> IDORC { get; set; }
        public Nullable<int> IDPED { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        public string TEXTOIMPRESSO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAVENCIMENTO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATABAIXA { get; set; }
        public Nullable<System.DateTime> DATAPREVBAIXA { get; set; }
        public Nullable<System.DateTime> DATACANCEL { get; set; }
        /// <summary>
        /// The VALOR* amounts are Nullable&lt;decimal&gt;, and C# lifted arithmetic turns any null
        /// operand into a null result: VALORBRUTO 100 + VALORJUROS null gives null, not 100. Use
        /// GetValueOrDefault() or ?? 0 on each term when totaling.
        /// </summary>
        public Nullable<decimal> VALORBRUTO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> VALORBAIXA { get; set; }
        public Nullable<decimal> VALORJUROS { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }
        public Nullable<decimal> VALORDESPESASACESSORIAS { get; set; }
        public Nullable<decimal> VALORMULTA { get; set; }
        public Nullable<decimal> VALORADIANTAMENTO { get; set; }
        public Nullable<decimal> VALORDEVOLUCAO { get; set; }
        /// <summary>
        /// VALORCREDITO is a non-nullable decimal, so it reads 0, not null, when never set, and a 0
        /// here cannot be told apart from an unset value.
        /// </summary>
        public decimal VALORCREDITO { get; set; }
        public Nullable<decimal> PERCJUROSDIA { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public Nullable<int> IDCAIXA { get; set; }
        public Nullable<int> IDTIPODUP { get; set; }
        public Nullable<int> IDDUPADIANTAMENTO { get; set; }
        public Nullable<int> IDNATFIN { get; set; }
        public Nullable<int> IDTIPOREC { get; set; }
        public Nullable<bool> ISIMPRESSO { get; set; }
        /// <summary>
        /// STATUSEXTRATO and CNABSTATUS are Nullable&lt;short&gt;, while IDSTATUSDUP and
        /// IDSTATUSCOBRANCA are Nullable&lt;int&gt;. Assigning an int variable to the short ones
        /// needs an explicit cast.
        /// </summary>
        public Nullable<short> STATUSEXTRATO { get; set; }
        public string INFORMACAOADD { get; set; }
        public Nullable<short> CNABSTATUS { get; set; }
        public string USUARIOALTERACAO { get; set; }
        public string USUARIOCRIACAO { get; set; }
        public Nullable<System.DateTime> DATAALTERACAO { get; set; }
        public string CNPJ { get; set; }
        public Nullable<bool> ISCARTACOBRANCA { get; set; }
        public Nullable<int> IDSTATUSCOBRANCA { get; set; }
    }
}
