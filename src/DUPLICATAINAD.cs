/*
 * Entity class with the same columns as DUPLICATA except IDNOTACOMPRA, IDCTRC and
 * CNABNUMEROCORRESPONDENTE, and with only three references (company, client and CTRCEMITIDO). It
 * has no constructor and no collections, so there are no related lists to fill.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class DUPLICATAINAD
    {
        /// <summary>
        /// IDDUP, IDEMP and VALORCREDITO are the only non-nullable columns; every other value may
        /// be null.
        /// </summary>
        public int IDDUP { get; set; }
        public int IDEMP { get; set; }
        public string NUMERO { get; set; }
        public string BARRASNUMERO { get; set; }
        public string BARRASCODIGO { get; set; }
        public string BARRASDIGITAVEL { get; set; }
        public string CNABNUMERO { get; set; }
        public Nullable<bool> ISRECEBIMENTO { get; set; }
        /// <summary>
        /// Unlike in DUPLICATA, this status id has no DUPSTATUS reference, so its description
        /// cannot be reached from this class.
        /// </summary>
        public Nullable<int> IDSTATUSDUP { get; set; }
        public Nullable<int> IDORC { get; set; }
        public Nullable<int> IDPED { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        /// <summary>
        /// IDCTRCEMITIDO is the only CTRC link this class keeps.
        /// </summary>
        public Nullable<int> IDCTRCEMITIDO { get; set; }
        public string TEXTOIMPRESSO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAVENCIMENTO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATABAIXA { get; set; }
        public Nullable<System.DateTime> DATAPREVBAIXA { get; set; }
        public Nullable<System.DateTime> DATACANCEL { get; set; }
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
        /// Non-nullable as in DUPLICATA, so a new instance holds 0 and not null.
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
        public Nullable<short> STATUSEXTRATO { get; set; }
        public string INFORMACAOADD { get; set; }
        public Nullable<short> CNABSTATUS { get; set; }
        public string USUARIOALTERACAO { get; set; }
        public string USUARIOCRIACAO { get; set; }
        public Nullable<System.DateTime> DATAALTERACAO { get; set; }
        public string CNPJ { get; set; }
        public Nullable<bool> ISCARTACOBRANCA { get; set; }
        public Nullable<int> IDSTATUSCOBRANCA { get; set; }
    
        /// <summary>
        /// These are the only references; ids such as IDORC, IDPED, IDNOTA, IDCAIXA and IDNATFIN
        /// have none here.
        /// </summary>
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual CTRCEMITIDO CTRCEMITIDO { get; set; }
    }
}
