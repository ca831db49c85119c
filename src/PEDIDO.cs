/*
 * Holds an order header much like ORCAMENTO: company and order keys, a customer, numbering and
 * series, fiscal and status codes, dates, totals, weights, notes, incentive flags and lookup keys,
 * each with its navigation property. Unlike ORCAMENTO, it adds an IDSTATUSPROD key, an
 * ISLIBERADOFATURAR flag and sets of PEDFATURARJUNTO and PEDINTERACAO rows, and its lines are
 * PEDIDOITEM. The constructor does nothing but create the three sets.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class PEDIDO
    {
        /// <summary>
        /// All three collections begin as empty sets, so adding the first row to any of them needs
        /// no null check.
        /// </summary>
        public PEDIDO()
        {
            this.PEDFATURARJUNTO = new HashSet<PEDFATURARJUNTO>();
            this.PEDINTERACAO = new HashSet<PEDINTERACAO>();
            this.PEDIDOITEM = new HashSet<PEDIDOITEM>();
        }
    
        /// <summary>
        /// PEDFATURARJUNTO and ORDEMRELAC carry IDPED without IDEMP, so those rows reach an order
        /// through IDPED alone.
        /// </summary>
        public int IDEMP { get; set; }
        public int IDPED { get; set; }
        /// <summary>
        /// IDCLIENTE is nullable, and unlike ORCAMENTO there is no target customer alternative, so
        /// an order may have no customer reference at all.
        /// </summary>
        public Nullable<int> IDCLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODSTATUSMOV { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        /// <summary>
        /// Totals and weights are nullable and stored as given; this class never sums them from the
        /// PEDIDOITEM rows.
        /// </summary>
        public Nullable<decimal> VALORBRUTO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> VALORFINANCEIRO { get; set; }
        public Nullable<decimal> VALORAFATURAR { get; set; }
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
        /// IDNAT and IDTIPOMOV are plain ints, so a new PEDIDO holds 0 in both until they are set.
        /// </summary>
        public int IDNAT { get; set; }
        public int IDTIPOMOV { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        /// <summary>
        /// IDSTATUSPROD pairs with the PEDSTATUSPROD reference, and this class does not keep the
        /// two in step.
        /// </summary>
        public Nullable<int> IDSTATUSPROD { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public Nullable<int> IDSTATUSSUFRAMA { get; set; }
        public string TEXTOSUFRAMA { get; set; }
        public Nullable<bool> TEMINCENTIVOPIS { get; set; }
        public Nullable<bool> TEMINCENTIVOCOFINS { get; set; }
        public Nullable<bool> TEMINCENTIVOIPI { get; set; }
        public Nullable<bool> TEMINCENTIVOICMS { get; set; }
        public Nullable<bool> ISBALCAO { get; set; }
        public Nullable<bool> ISFRETEFOB { get; set; }
        /// <summary>
        /// ISLIBERADOFATURAR is a nullable bool, so null is distinct from false when it is tested.
        /// </summary>
        public Nullable<bool> ISLIBERADOFATURAR { get; set; }
        /// <summary>
        /// SERIE is a string, as on ORCAMENTO, so its exact text, leading zeros included, is kept.
        /// </summary>
        public string SERIE { get; set; }
        public string DISPOSITIVOLEGAL { get; set; }
        public Nullable<bool> ISIPIBALCAOSUSPENSO { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual PRODFORMAFISCAL PRODFORMAFISCAL { get; set; }
        public virtual STATUSMOV STATUSMOV { get; set; }
        public virtual TIPOPRAZOENTREGA TIPOPRAZOENTREGA { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual ICollection<PEDFATURARJUNTO> PEDFATURARJUNTO { get; set; }
        public virtual CARRO CARRO { get; set; }
        public virtual CONDPAGAMENTO CONDPAGAMENTO { get; set; }
        public virtual PEDSTATUSPROD PEDSTATUSPROD { get; set; }
        public virtual STATUSSUFRAMA STATUSSUFRAMA { get; set; }
        public virtual ICollection<PEDINTERACAO> PEDINTERACAO { get; set; }
        public virtual ICollection<PEDIDOITEM> PEDIDOITEM { get; set; }
        public virtual TIPOMOVIMENTO TIPOMOVIMENTO { get; set; }
    }
}
