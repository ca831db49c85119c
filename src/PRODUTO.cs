/*
 * Holds a product's master data: descriptive text, flags, dimensions and weights, optional links
 * to category, subcategory, class, paper, gramatura, tax profile, unit, cost centre, stock
 * location and company, and fifteen related collections. Two pairs of properties point back to
 * PRODUTO itself, one pair for an input product and one for a box product. Values are stored as
 * given; nothing here checks them.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PRODUTO
    {
        /// <summary>
        /// Each of the fifteen collection properties gets an empty HashSet here, so none starts
        /// null; single-object references such as PRODCATEGORIA or PRODUTOINSUMO are not set and
        /// stay null until assigned.
        /// </summary>
        public PRODUTO()
        {
            this.CLIENTEPRODEDICAO = new HashSet<CLIENTEPRODEDICAO>();
            this.ORCAMENTOITEM = new HashSet<ORCAMENTOITEM>();
            this.PEDIDOITEM = new HashSet<PEDIDOITEM>();
            // PRODUTOUSAMINSUMO and PRODUTOUSAMCAIXA hold other PRODUTO objects, so code following
            // them recursively should track visited products, since a chain like A to B to A can
            // be stored.
            PRODUTOUSAMINSUMO = new HashSet<PRODUTO>();
            this.RESERVADEBOBINA = new HashSet<RESERVADEBOBINA>();
            this.ORDEMBOBINARELAC = new HashSet<ORDEMBOBINARELAC>();
            this.ORDEMPRODLANC = new HashSet<ORDEMPRODLANC>();
            this.NOTAITEM = new HashSet<NOTAITEM>();
            // Named ESTOQUEMINIMO1 because the scalar ESTOQUEMINIMO decimal already uses the plain
            // name; the scalar and this set of ESTOQUEMINIMO objects are separate values.
            ESTOQUEMINIMO1 = new HashSet<ESTOQUEMINIMO>();
            this.NOTACOMPRAITEM = new HashSet<NOTACOMPRAITEM>();
            this.NOTACOMPRARELACPRODUTO = new HashSet<NOTACOMPRARELACPRODUTO>();
            this.TIPOMOVIMENTO = new HashSet<TIPOMOVIMENTO>();
            this.ZNTEstoque = new HashSet<ZNTEstoque>();
            this.PRECOPRODUTOFRANQUIA = new HashSet<PRECOPRODUTOFRANQUIA>();
            PRODUTOUSAMCAIXA = new HashSet<PRODUTO>();
        }
    
        /// <summary>
        /// IDPROD is a non-nullable int defaulting to 0; the other ids below are nullable, so a
        /// product can lack any of those links.
        /// </summary>
        public int IDPROD { get; set; }
        public Nullable<int> IDPRODCOV { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// Three-state flag: `ATIVO == true` skips null, `ATIVO != false` keeps null, so filters
        /// over products differ on rows where it was never set.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<decimal> MULTIPLO { get; set; }
        public Nullable<decimal> PESOBRUTO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public Nullable<decimal> ALTURA { get; set; }
        public Nullable<decimal> LARGURA { get; set; }
        public Nullable<int> GRAMATURA { get; set; }
        public Nullable<int> IDCATEGORIA { get; set; }
        public Nullable<int> IDSUBCATEGORIA { get; set; }
        public Nullable<int> IDCLASSE { get; set; }
        public Nullable<int> IDPRODTRIBUTACAO { get; set; }
        public Nullable<int> IDCENTROCUSTO { get; set; }
        public Nullable<int> IDPAPEL { get; set; }
        public Nullable<int> IDPAPELGRAMATURA { get; set; }
        /// <summary>
        /// IDPRODINSULMO and IDPRODCAIXA are nullable ids of the same int type as IDPROD, next to
        /// the PRODUTOINSUMO and PRODUTOCAIXA references.
        /// </summary>
        public Nullable<int> IDPRODINSULMO { get; set; }
        public Nullable<int> IDLOCALESTOQUE { get; set; }
        public string CODUND { get; set; }
        public Nullable<short> COMPRAVENDA { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODNCM { get; set; }
        public string CODREDUZIDO { get; set; }
        /// <summary>
        /// Nullable decimals: lifted arithmetic yields null if any operand is null, e.g. PESOBRUTO
        /// 2.5m minus a null PESOLIQUIDO is null, not 2.5m.
        /// </summary>
        public Nullable<decimal> ESTOQUEMINIMO { get; set; }
        public Nullable<bool> ISINVENTARIAVEL { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<bool> ISCALANDRADA { get; set; }
        public Nullable<decimal> QUANTIDADEPORVOLUME { get; set; }
        public string CODIGOPROD { get; set; }
        public Nullable<int> IDGRUPOCOMISSAO { get; set; }
        /// <summary>
        /// Plain bool defaulting to false, unlike the nullable flags above.
        /// </summary>
        public bool ISFATURAFRANQUIA { get; set; }
        public string CODCEST { get; set; }
        public Nullable<int> IDEMPEXCLUSIVO { get; set; }
        public Nullable<int> IDPRODCAIXA { get; set; }
    
        public virtual CENTROCUSTO CENTROCUSTO { get; set; }
        public virtual ICollection<CLIENTEPRODEDICAO> CLIENTEPRODEDICAO { get; set; }
        public virtual LOCALESTOQUE LOCALESTOQUE { get; set; }
        public virtual ICollection<ORCAMENTOITEM> ORCAMENTOITEM { get; set; }
        public virtual ICollection<PEDIDOITEM> PEDIDOITEM { get; set; }
        public virtual PRODCATEGORIA PRODCATEGORIA { get; set; }
        public virtual PRODFORMAFISCAL PRODFORMAFISCAL { get; set; }
        public virtual PRODPAPEL PRODPAPEL { get; set; }
        public virtual PRODPAPELGRAMATURA PRODPAPELGRAMATURA { get; set; }
        public virtual PRODSUBCATEGORIA PRODSUBCATEGORIA { get; set; }
        public virtual PRODTRIBUTACAO PRODTRIBUTACAO { get; set; }
        /// <summary>
        /// These two members pair a set of products with one product of the same type; the same
        /// shape repeats in PRODUTOUSAMCAIXA and PRODUTOCAIXA below.
        /// </summary>
        public virtual ICollection<PRODUTO> PRODUTOUSAMINSUMO { get; set; }
        public virtual PRODUTO PRODUTOINSUMO { get; set; }
        public virtual ICollection<RESERVADEBOBINA> RESERVADEBOBINA { get; set; }
        public virtual ICollection<ORDEMBOBINARELAC> ORDEMBOBINARELAC { get; set; }
        public virtual ICollection<ORDEMPRODLANC> ORDEMPRODLANC { get; set; }
        public virtual ICollection<NOTAITEM> NOTAITEM { get; set; }
        public virtual PRODCLASSE PRODCLASSE { get; set; }
        public virtual ICollection<ESTOQUEMINIMO> ESTOQUEMINIMO1 { get; set; }
        public virtual ICollection<NOTACOMPRAITEM> NOTACOMPRAITEM { get; set; }
        public virtual ICollection<NOTACOMPRARELACPRODUTO> NOTACOMPRARELACPRODUTO { get; set; }
        public virtual PRODUND PRODUND { get; set; }
        public virtual ICollection<TIPOMOVIMENTO> TIPOMOVIMENTO { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual ICollection<ZNTEstoque> ZNTEstoque { get; set; }
        public virtual ICollection<PRECOPRODUTOFRANQUIA> PRECOPRODUTOFRANQUIA { get; set; }
        public virtual ICollection<PRODUTO> PRODUTOUSAMCAIXA { get; set; }
        public virtual PRODUTO PRODUTOCAIXA { get; set; }
    }
}
