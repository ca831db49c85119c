/*
 * Holds a quote header: company and quote keys, a customer or target customer, numbering and
 * series, fiscal and status codes, dates, money and weight totals, free-text notes, tax incentive
 * flags, and keys into carriers, vehicles, sellers, payment terms and similar lookups. Each lookup
 * key has a matching virtual navigation property, and the line items are ORCAMENTOITEM rows, which
 * repeat IDEMP and IDORC. The constructor only prepares the item set, and no totals are computed
 * here.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class ORCAMENTO
    {
        /// <summary>
        /// The item set starts empty, so lines can be added to a new quote without a null check.
        /// </summary>
        public ORCAMENTO()
        {
            this.ORCAMENTOITEM = new HashSet<ORCAMENTOITEM>();
        }
    
        /// <summary>
        /// ORCAMENTOITEM carries both IDEMP and IDORC, so an item points back to its quote by that
        /// pair of values.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDORC { get; set; }
        /// <summary>
        /// IDCLIENTE is a nullable int while IDCLIENTEALVO is a string, and each has its own
        /// navigation property, so a quote can reference either kind of customer, both, or neither.
        /// </summary>
        public Nullable<int> IDCLIENTE { get; set; }
        public string IDCLIENTEALVO { get; set; }
        /// <summary>
        /// NUMEROORC and SERIE are strings, so any leading zeros in them are kept.
        /// </summary>
        public string NUMEROORC { get; set; }
        public string SERIE { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        /// <summary>
        /// The four money totals are nullable decimals that this class never derives from the
        /// ORCAMENTOITEM values; whatever sets them decides their content.
        /// </summary>
        public Nullable<decimal> VALORBRUTO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> VALORFINANCEIRO { get; set; }
        public Nullable<decimal> VALORAFATURAR { get; set; }
        /// <summary>
        /// Both weights are nullable and stored as given, with no link to VOLUME or to the items.
        /// </summary>
        public Nullable<decimal> PESOBRUTO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public string ORDEMCOMPRA { get; set; }
        public string PEDIDOFEITOPOR { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string INFOFATURAMENTO { get; set; }
        public string INFOENTREGA { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        /// <summary>
        /// IDNAT and IDTIPOMOV are non-nullable ints, so an unset quote holds 0 in both rather than
        /// null.
        /// </summary>
        public int IDNAT { get; set; }
        public int IDTIPOMOV { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public Nullable<int> IDSTATUSSUFRAMA { get; set; }
        public string TEXTOSUFRAMA { get; set; }
        /// <summary>
        /// The four incentive flags and the Is flags below are nullable bools, so null means not
        /// set and is distinct from false.
        /// </summary>
        public Nullable<bool> TEMINCENTIVOPIS { get; set; }
        public Nullable<bool> TEMINCENTIVOCOFINS { get; set; }
        public Nullable<bool> TEMINCENTIVOIPI { get; set; }
        public Nullable<bool> TEMINCENTIVOICMS { get; set; }
        public Nullable<bool> ISBALCAO { get; set; }
        public Nullable<bool> ISFRETEFOB { get; set; }
        public Nullable<bool> ISADIANTAMENTO { get; set; }
        public string DISPOSITIVOLEGAL { get; set; }
        public Nullable<bool> ISIPIBALCAOSUSPENSO { get; set; }
    
        /// <summary>
        /// Setting a navigation property such as CARRO does not change its key, here IDCARRO,
        /// within this class, and setting a key does not change the property.
        /// </summary>
        public virtual CARRO CARRO { get; set; }
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual CLIENTEALVO CLIENTEALVO { get; set; }
        public virtual CONDPAGAMENTO CONDPAGAMENTO { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual PRODFORMAFISCAL PRODFORMAFISCAL { get; set; }
        public virtual STATUSMOV STATUSMOV { get; set; }
        public virtual STATUSSUFRAMA STATUSSUFRAMA { get; set; }
        public virtual TIPOPRAZOENTREGA TIPOPRAZOENTREGA { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual ICollection<ORCAMENTOITEM> ORCAMENTOITEM { get; set; }
        public virtual TIPOMOVIMENTO TIPOMOVIMENTO { get; set; }
    }
}
