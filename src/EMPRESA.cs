/*
 * Represents one company row with its settings and the sets of rows tied to it, as a partial class
 * with no logic of its own. Scalar fields come first, and the virtual properties after them reach
 * related rows: 34 as collections and 5 as single references. The constructor fills every
 * collection with an empty HashSet, so code can read or add to them right after construction. The
 * single references stay null until something sets them. Several properties point back at EMPRESA
 * itself, linking company rows to one another.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class EMPRESA
    {
        /// <summary>
        /// Each HashSet starts empty, so Count is 0 on every collection of a fresh instance.
        /// Setting one of these properties to null through its setter brings back the null checks
        /// this constructor avoids.
        /// </summary>
        public EMPRESA()
        {
            this.PEDIDOes = new HashSet<PEDIDO>();
            this.USUARIOLOGADO = new HashSet<USUARIOLOGADO>();
            this.CONDPAGAMENTO = new HashSet<CONDPAGAMENTO>();
            this.ITEMOUTROSVALORES = new HashSet<ITEMOUTROSVALORES>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.CARRO = new HashSet<CARRO>();
            this.DUPLICATAINAD = new HashSet<DUPLICATAINAD>();
            this.EXTRATO = new HashSet<EXTRATO>();
            this.TIPOMOVIMENTORELAC = new HashSet<TIPOMOVIMENTORELAC>();
            this.NOTA = new HashSet<NOTA>();
            this.TIPOMOVIMENTO = new HashSet<TIPOMOVIMENTO>();
            this.IMPORTRESPOSTASEFAZ = new HashSet<IMPORTRESPOSTASEFAZ>();
            this.NOTACOMPRA = new HashSet<NOTACOMPRA>();
            this.NOTACOMPRAITEM = new HashSet<NOTACOMPRAITEM>();
            this.DUPLICATA = new HashSet<DUPLICATA>();
            this.CLIENTEPADRAO = new HashSet<CLIENTE>();
            this.CIDADEEMPRESA = new HashSet<CIDADEEMPRESA>();
            this.INVENTARIO = new HashSet<INVENTARIO>();
            this.INVENTARIOAPURACAO = new HashSet<INVENTARIOAPURACAO>();
            this.CTRC = new HashSet<CTRC>();
            this.TRIBICMSST = new HashSet<TRIBICMSST>();
            this.TRIBICMSBASE = new HashSet<TRIBICMSBASE>();
            this.TRIBICMSALIQ = new HashSet<TRIBICMSALIQ>();
            this.VENDEDOR = new HashSet<VENDEDOR>();
            this.DNATUREZA = new HashSet<DNATUREZA>();
            this.PRODUTO = new HashSet<PRODUTO>();
            this.TRIBIPIBALCAOSUSPENSO = new HashSet<TRIBIPIBALCAOSUSPENSO>();
            // EMPRESA1 and EMPRESA11 are both collections of EMPRESA, so a company takes part in
            // two separate one-to-many links with other companies.
            this.EMPRESA1 = new HashSet<EMPRESA>();
            this.IMPORTRESPOSTASEFAZCONSULTA = new HashSet<IMPORTRESPOSTASEFAZCONSULTA>();
            this.CTRCEMITIDO = new HashSet<CTRCEMITIDO>();
            this.PRECOPRODUTOFRANQUIA = new HashSet<PRECOPRODUTOFRANQUIA>();
            this.EMPRESA11 = new HashSet<EMPRESA>();
            this.CREDITO = new HashSet<CREDITO>();
            this.DUPCNABNUMEROCORRESPONDENTE = new HashSet<DUPCNABNUMEROCORRESPONDENTE>();
        }
    
        public int IDEMP { get; set; }
        public string NOME { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        /// <summary>
        /// Plain bool, so a new instance starts with ATIVO false.
        /// </summary>
        public bool ATIVO { get; set; }
        public Nullable<decimal> PERCFATURA { get; set; }
        /// <summary>
        /// Reference type, so it is null unless set, and an instance holds the whole byte array in
        /// memory.
        /// </summary>
        public byte[] LOGO { get; set; }
        public Nullable<bool> PERMITEPERSONALISADO { get; set; }
        public Nullable<int> CODREGIMETRIBUTARIO { get; set; }
        public Nullable<decimal> VALORFRETECTRC { get; set; }
        public Nullable<bool> EMITEPEDIDO { get; set; }
        /// <summary>
        /// IDEMPFATURAMENTO and IDEMPESTOQUE are nullable ints. Nothing in this class ties either
        /// of them to EMPRESA2 or EMPRESA3, so don't infer which reference each drives from the
        /// order of names.
        /// </summary>
        public Nullable<int> IDEMPFATURAMENTO { get; set; }
        public bool USAEMISSORNFSE { get; set; }
        public Nullable<int> CNAE { get; set; }
        public string CONTABILIDADECNPJNFE { get; set; }
        public bool USAIMPORTADORXML { get; set; }
        public Nullable<int> IDTRAPADRAO { get; set; }
        public string RNTRC { get; set; }
        public Nullable<int> IDEMPESTOQUE { get; set; }
        public bool ISFATURAFRANQUIA { get; set; }
        /// <summary>
        /// Spelled with a trailing "es", unlike the other collections here, so it must be
        /// referenced as PEDIDOes.
        /// </summary>
        public virtual ICollection<PEDIDO> PEDIDOes { get; set; }
        public virtual ICollection<USUARIOLOGADO> USUARIOLOGADO { get; set; }
        public virtual ICollection<CONDPAGAMENTO> CONDPAGAMENTO { get; set; }
        public virtual ICollection<ITEMOUTROSVALORES> ITEMOUTROSVALORES { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<CARRO> CARRO { get; set; }
        public virtual ICollection<DUPLICATAINAD> DUPLICATAINAD { get; set; }
        public virtual ICollection<EXTRATO> EXTRATO { get; set; }
        public virtual ICollection<TIPOMOVIMENTORELAC> TIPOMOVIMENTORELAC { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<TIPOMOVIMENTO> TIPOMOVIMENTO { get; set; }
        public virtual CLIENTE CLIENTEEMPRESA { get; set; }
        public virtual ICollection<IMPORTRESPOSTASEFAZ> IMPORTRESPOSTASEFAZ { get; set; }
        public virtual ICollection<NOTACOMPRA> NOTACOMPRA { get; set; }
        public virtual ICollection<NOTACOMPRAITEM> NOTACOMPRAITEM { get; set; }
        public virtual ICollection<DUPLICATA> DUPLICATA { get; set; }
        public virtual ICollection<CLIENTE> CLIENTEPADRAO { get; set; }
        public virtual ICollection<CIDADEEMPRESA> CIDADEEMPRESA { get; set; }
        public virtual ICollection<INVENTARIO> INVENTARIO { get; set; }
        public virtual ICollection<INVENTARIOAPURACAO> INVENTARIOAPURACAO { get; set; }
        public virtual ICollection<CTRC> CTRC { get; set; }
        public virtual ICollection<TRIBICMSST> TRIBICMSST { get; set; }
        public virtual ICollection<TRIBICMSBASE> TRIBICMSBASE { get; set; }
        public virtual ICollection<TRIBICMSALIQ> TRIBICMSALIQ { get; set; }
        public virtual ICollection<VENDEDOR> VENDEDOR { get; set; }
        public virtual ICollection<DNATUREZA> DNATUREZA { get; set; }
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<TRIBIPIBALCAOSUSPENSO> TRIBIPIBALCAOSUSPENSO { get; set; }
        public virtual ICollection<EMPRESA> EMPRESA1 { get; set; }
        /// <summary>
        /// EMPRESA2 and EMPRESA3 are single references to another company row and stay null until
        /// set, since the constructor does not assign them.
        /// </summary>
        public virtual EMPRESA EMPRESA2 { get; set; }
        public virtual ICollection<IMPORTRESPOSTASEFAZCONSULTA> IMPORTRESPOSTASEFAZCONSULTA { get; set; }
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA { get; set; }
        public virtual ICollection<PRECOPRODUTOFRANQUIA> PRECOPRODUTOFRANQUIA { get; set; }
        public virtual ICollection<EMPRESA> EMPRESA11 { get; set; }
        public virtual EMPRESA EMPRESA3 { get; set; }
        public virtual ICollection<CREDITO> CREDITO { get; set; }
        /// <summary>
        /// Single reference to an EMPRESALOCALXML, whose own EMPRESA property points back here;
        /// null until set.
        /// </summary>
        public virtual EMPRESALOCALXML EMPRESALOCALXML { get; set; }
        public virtual ICollection<DUPCNABNUMEROCORRESPONDENTE> DUPCNABNUMEROCORRESPONDENTE { get; set; }
    }
}
