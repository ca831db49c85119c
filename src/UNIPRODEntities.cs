/*
 * Maps the program's entity classes onto an existing SQLite database through Entity Framework 6.
 * Each DbSet exposes one entity type, and OnModelCreating supplies the keys, key-generation rules
 * and relationships that conventions would not infer from these names. The static constructor
 * turns database initialization off before any instance exists, so EF never creates or checks the
 * schema. Each instance builds its own SQLiteConnection and disposes it with itself.
 * OnModelCreating runs once, when EF first needs the model, and its column, key and join-table
 * names must match the real tables, because nothing verifies them before a query runs.
 */
namespace CamadaDados
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.ModelConfiguration.Conventions;

    /// <summary>
    /// Contexto do banco UNIPROD. A conexão vem de ConexaoEntity (arquivo de conexão ou servidores
    /// fixos); o banco é criado pelo script de schema, nunca pelo EF.
    /// </summary>
    public partial class UNIPRODEntities : DbContext
    {
        /// <summary>
        /// Runs once per application domain, before the first instance is created, so the
        /// initializer setting below is already in place when EF first touches the database for
        /// this context type. Placing it in the static constructor means this global registration
        /// is made only once, not for every context created.
        /// </summary>
        static UNIPRODEntities()
        {
            // Passing null registers no initializer, so EF will not create the database, apply
            // changes to it, or compare the model with the schema. A mapping below that names a
            // missing table or column therefore fails only when a query or SaveChanges actually
            // reaches it, as an error from the database provider rather than at start-up.
            Database.SetInitializer<UNIPRODEntities>(null);
        }

        /// <summary>
        /// Each context builds a new SQLiteConnection, and the true argument gives the context
        /// ownership of it, so disposing the context also disposes the connection. The connection
        /// must not be shared with or reused by another context. Callers should dispose every
        /// instance, for example with a using block, so that connections are not left open after
        /// the work is done.
        /// </summary>
        public UNIPRODEntities()
            : base(new System.Data.SQLite.SQLiteConnection(""), true)
        {
        }

        /// <summary>
        /// Every set is virtual with a public setter, and DbContext assigns these properties itself
        /// when an instance is constructed, so callers simply read them. A property's name matters
        /// only to calling code. With pluralizing removed in OnModelCreating, the table comes from
        /// the entity type name unless the class maps its own name.
        /// </summary>
        public virtual DbSet<APPPEDIDO> APPPEDIDO { get; set; }
        public virtual DbSet<APPPEDIDOITEM> APPPEDIDOITEM { get; set; }
        public virtual DbSet<APPPEDIDOPRONTO> APPPEDIDOPRONTO { get; set; }
        public virtual DbSet<AUTOINC> AUTOINC { get; set; }
        public virtual DbSet<BAIRRO> BAIRRO { get; set; }
        public virtual DbSet<BAIRROPORDIA> BAIRROPORDIA { get; set; }
        public virtual DbSet<BANCO> BANCO { get; set; }
        public virtual DbSet<BOBPESOMEDIO> BOBPESOMEDIO { get; set; }
        public virtual DbSet<CAIXA> CAIXA { get; set; }
        public virtual DbSet<CARRO> CARRO { get; set; }
        public virtual DbSet<CENTROCUSTO> CENTROCUSTO { get; set; }
        public virtual DbSet<CHAMADO> CHAMADO { get; set; }
        /// <summary>
        /// Property names mix styles: some have plural endings, such as CIDADEs, CLIENTEs and
        /// PEDIDOes, and some equal the type name. Renaming one of these properties changes only
        /// the code that uses it, not the table EF reads.
        /// </summary>
        public virtual DbSet<CIDADE> CIDADEs { get; set; }
        public virtual DbSet<CIDADEEMPRESA> CIDADEEMPRESA { get; set; }
        public virtual DbSet<CIDADEINSENTIVOFISCAL> CIDADEINSENTIVOFISCALs { get; set; }
        public virtual DbSet<CLIENTE> CLIENTEs { get; set; }
        public virtual DbSet<CLIENTEALVO> CLIENTEALVO { get; set; }
        public virtual DbSet<CLIENTECONTATO> CLIENTECONTATOes { get; set; }
        public virtual DbSet<CLIENTEPRODEDICAO> CLIENTEPRODEDICAOs { get; set; }
        public virtual DbSet<CLIENTERAMOATIVIDADE> CLIENTERAMOATIVIDADE { get; set; }
        public virtual DbSet<CLIENTESEGMENTO> CLIENTESEGMENTOes { get; set; }
        public virtual DbSet<CLIENTETIPO> CLIENTETIPOes { get; set; }
        public virtual DbSet<CLIENTETIPOCADASTRO> CLIENTETIPOCADASTRO { get; set; }
        public virtual DbSet<CONDPAGAMENTO> CONDPAGAMENTO { get; set; }
        public virtual DbSet<CONDPAGAMENTOPRAZO> CONDPAGAMENTOPRAZO { get; set; }
        public virtual DbSet<CREDITO> CREDITO { get; set; }
        public virtual DbSet<CTRC> CTRC { get; set; }
        public virtual DbSet<CTRCEMITIDO> CTRCEMITIDO { get; set; }
        public virtual DbSet<CTRCEMITIDONOTARELAC> CTRCEMITIDONOTARELAC { get; set; }
        public virtual DbSet<CTRCEMITIDORECNUM> CTRCEMITIDORECNUM { get; set; }
        public virtual DbSet<CTRCEMITIDOTRIBUTACAOCFOP> CTRCEMITIDOTRIBUTACAOCFOP { get; set; }
        public virtual DbSet<CTRCEMITIDOTRIBUTACAOICMS> CTRCEMITIDOTRIBUTACAOICMS { get; set; }
        public virtual DbSet<CTRCNOTARELAC> CTRCNOTARELAC { get; set; }
        public virtual DbSet<CTRCSTATUS> CTRCSTATUS { get; set; }
        public virtual DbSet<CTRCTOMADORPAPEL> CTRCTOMADORPAPEL { get; set; }
        public virtual DbSet<CTRCTOMADORTIPO> CTRCTOMADORTIPO { get; set; }
        public virtual DbSet<CYRELSTATUS> CYRELSTATUS { get; set; }
        public virtual DbSet<DESEMPENHOPRODUCAO> DESEMPENHOPRODUCAO { get; set; }
        public virtual DbSet<DESEMPENHOPRODUCAOOBS> DESEMPENHOPRODUCAOOBS { get; set; }
        public virtual DbSet<DNATUREZA> DNATUREZA { get; set; }
        public virtual DbSet<DNATUREZATMOV> DNATUREZATMOV { get; set; }
        public virtual DbSet<DREGIAO> DREGIAO { get; set; }
        public virtual DbSet<DUPACERTO> DUPACERTO { get; set; }
        public virtual DbSet<DUPACERTOTIPO> DUPACERTOTIPO { get; set; }
        public virtual DbSet<DUPCNABNUMEROCORRESPONDENTE> DUPCNABNUMEROCORRESPONDENTE { get; set; }
        public virtual DbSet<DUPINTERACAO> DUPINTERACAO { get; set; }
        public virtual DbSet<DUPLICATA> DUPLICATA { get; set; }
        public virtual DbSet<DUPLICATACOMPRA> DUPLICATACOMPRA { get; set; }
        public virtual DbSet<DUPLICATAINAD> DUPLICATAINAD { get; set; }
        public virtual DbSet<DUPRELAC> DUPRELAC { get; set; }
        public virtual DbSet<DUPSTATUS> DUPSTATUS { get; set; }
        public virtual DbSet<DUPSTATUSCOBRANCA> DUPSTATUSCOBRANCA { get; set; }
        public virtual DbSet<EDICAO> EDICAO { get; set; }
        public virtual DbSet<EDICAOCYRELSTATUS> EDICAOCYRELSTATUS { get; set; }
        public virtual DbSet<EDICOESTINTA> EDICOESTINTA { get; set; }
        public virtual DbSet<EMISSOR_CABECALHO> EMISSOR_CABECALHO { get; set; }
        public virtual DbSet<EMISSOR_COFINS> EMISSOR_COFINS { get; set; }
        public virtual DbSet<EMISSOR_DESTINATARIO> EMISSOR_DESTINATARIO { get; set; }
        public virtual DbSet<EMISSOR_DUPLICATAS> EMISSOR_DUPLICATAS { get; set; }
        public virtual DbSet<EMISSOR_EMITENTE> EMISSOR_EMITENTE { get; set; }
        public virtual DbSet<EMISSOR_ICMS> EMISSOR_ICMS { get; set; }
        public virtual DbSet<EMISSOR_INFADIC> EMISSOR_INFADIC { get; set; }
        public virtual DbSet<EMISSOR_INFADICDIFAL> EMISSOR_INFADICDIFAL { get; set; }
        public virtual DbSet<EMISSOR_INFCPL> EMISSOR_INFCPL { get; set; }
        public virtual DbSet<EMISSOR_IPI> EMISSOR_IPI { get; set; }
        public virtual DbSet<EMISSOR_ITENS> EMISSOR_ITENS { get; set; }
        public virtual DbSet<EMISSOR_NOTAREF> EMISSOR_NOTAREF { get; set; }
        public virtual DbSet<EMISSOR_NOTAS> EMISSOR_NOTAS { get; set; }
        public virtual DbSet<EMISSOR_PAGAMENTOS> EMISSOR_PAGAMENTOS { get; set; }
        public virtual DbSet<EMISSOR_PIS> EMISSOR_PIS { get; set; }
        public virtual DbSet<EMISSOR_RESPOSTAENVIONFE> EMISSOR_RESPOSTAENVIONFE { get; set; }
        public virtual DbSet<EMISSOR_TOTAL> EMISSOR_TOTAL { get; set; }
        public virtual DbSet<EMISSOR_TRANSPORTADORA> EMISSOR_TRANSPORTADORA { get; set; }
        public virtual DbSet<EMISSOR_VOLUMES> EMISSOR_VOLUMES { get; set; }
        public virtual DbSet<EMPRESA> EMPRESAs { get; set; }
        public virtual DbSet<EMPRESALOCALXML> EMPRESALOCALXML { get; set; }
        public virtual DbSet<EMPRESAPERCFATURA> EMPRESAPERCFATURA { get; set; }
        public virtual DbSet<ENDERECO> ENDERECOes { get; set; }
        public virtual DbSet<ENDTIPO> ENDTIPO { get; set; }
        public virtual DbSet<ENDTIPOBAIRRO> ENDTIPOBAIRROes { get; set; }
        public virtual DbSet<ENDTIPORUA> ENDTIPORUAs { get; set; }
        public virtual DbSet<ESTADO> ESTADOes { get; set; }
        public virtual DbSet<ESTOQUEDISPONIVEL> ESTOQUEDISPONIVEL { get; set; }
        /// <summary>
        /// ESTOQUEDISPONIVEL and ESTOQUEDISPONIVEL_V2 are separate entity types with different
        /// keys: IDPRD with Nivel2 for the first, IDPROD with IDEDICAO for the second. Each set
        /// reads only its own table, and rows are identified differently in each.
        /// </summary>
        public virtual DbSet<ESTOQUEDISPONIVEL_V2> ESTOQUEDISPONIVEL_V2 { get; set; }
        public virtual DbSet<ESTOQUEMINIMO> ESTOQUEMINIMO { get; set; }
        public virtual DbSet<EXTRATO> EXTRATO { get; set; }
        public virtual DbSet<EXTRATOSTATUS> EXTRATOSTATUS { get; set; }
        public virtual DbSet<EXTRATOSTATUSEXPORTACAO> EXTRATOSTATUSEXPORTACAO { get; set; }
        public virtual DbSet<FATURARHOJE> FATURARHOJE { get; set; }
        public virtual DbSet<FATURARHOJEOBS> FATURARHOJEOBS { get; set; }
        public virtual DbSet<FECHAMENTOCAIXA> FECHAMENTOCAIXA { get; set; }
        public virtual DbSet<FERIADO> FERIADO { get; set; }
        public virtual DbSet<FORMULARIO> FORMULARIO { get; set; }
        public virtual DbSet<GRUPOCAIXA> GRUPOCAIXA { get; set; }
        public virtual DbSet<GrupoComissao> GrupoComissao { get; set; }
        public virtual DbSet<IMGEDICOES> IMGEDICOES { get; set; }
        public virtual DbSet<IMPORTRESPOSTASEFAZ> IMPORTRESPOSTASEFAZ { get; set; }
        public virtual DbSet<IMPORTRESPOSTASEFAZCONSULTA> IMPORTRESPOSTASEFAZCONSULTA { get; set; }
        public virtual DbSet<IMPORTRESPOSTASEFAZTIPOORIGEM> IMPORTRESPOSTASEFAZTIPOORIGEM { get; set; }
        public virtual DbSet<INVENTARIO> INVENTARIO { get; set; }
        public virtual DbSet<INVENTARIOAPURACAO> INVENTARIOAPURACAO { get; set; }
        public virtual DbSet<INVENTARIOAPURACAOSTATUS> INVENTARIOAPURACAOSTATUS { get; set; }
        public virtual DbSet<ITEMOUTROSVALORES> ITEMOUTROSVALORES { get; set; }
        public virtual DbSet<ITEMOUTROSVALORESLOCAL> ITEMOUTROSVALORESLOCAL { get; set; }
        public virtual DbSet<ITEMOUTROSVALORESTIPO> ITEMOUTROSVALORESTIPOes { get; set; }
        public virtual DbSet<ITEMOUTROSVALORESUTILIZACAO> ITEMOUTROSVALORESUTILIZACAO { get; set; }
        public virtual DbSet<LIBERACAO> LIBERACAO { get; set; }
        public virtual DbSet<LIBERARDESIGN> LIBERARDESIGN { get; set; }
        public virtual DbSet<LINHAPRODUTIVA> LINHAPRODUTIVA { get; set; }
        public virtual DbSet<LOCALESTOQUE> LOCALESTOQUEs { get; set; }
        public virtual DbSet<LOGFOCO> LOGFOCOes { get; set; }
        public virtual DbSet<META> META { get; set; }
        public virtual DbSet<METACLIENTESEGMENTO> METACLIENTESEGMENTO { get; set; }
        public virtual DbSet<METAPRODCLASSE> METAPRODCLASSE { get; set; }
        public virtual DbSet<METAPRODSUBCATEGORIA> METAPRODSUBCATEGORIA { get; set; }
        public virtual DbSet<METAVENDEDOR> METAVENDEDOR { get; set; }
        public virtual DbSet<MODULO> MODULOes { get; set; }
        public virtual DbSet<NATUREZAFINANCEIRA> NATUREZAFINANCEIRA { get; set; }
        public virtual DbSet<NATUREZAFINANCEIRAMOVIMENTO> NATUREZAFINANCEIRAMOVIMENTO { get; set; }
        public virtual DbSet<NCMs_Tributos> NCMs_Tributos { get; set; }
        public virtual DbSet<NOTA> NOTA { get; set; }
        public virtual DbSet<NOTACOMPRA> NOTACOMPRA { get; set; }
        public virtual DbSet<NOTACOMPRAEVENTO> NOTACOMPRAEVENTO { get; set; }
        public virtual DbSet<NOTACOMPRAITEM> NOTACOMPRAITEM { get; set; }
        public virtual DbSet<NOTACOMPRAMODFRETE> NOTACOMPRAMODFRETE { get; set; }
        public virtual DbSet<NOTACOMPRAPAGAMENTO> NOTACOMPRAPAGAMENTO { get; set; }
        public virtual DbSet<NOTACOMPRARELACPRODUTO> NOTACOMPRARELACPRODUTO { get; set; }
        public virtual DbSet<NOTAINTERACAO> NOTAINTERACAO { get; set; }
        public virtual DbSet<NOTAITEM> NOTAITEM { get; set; }
        public virtual DbSet<NOTANFEEVENTO> NOTANFEEVENTO { get; set; }
        public virtual DbSet<NOTANFERESPOSTA> NOTANFERESPOSTA { get; set; }
        public virtual DbSet<NOTARECNUM> NOTARECNUM { get; set; }
        public virtual DbSet<NOTASTATUSTRANSMISSAO> NOTASTATUSTRANSMISSAO { get; set; }
        public virtual DbSet<NOTASTATUSTRANSMISSAOCSTAT> NOTASTATUSTRANSMISSAOCSTAT { get; set; }
        public virtual DbSet<NOTIFICACAO> NOTIFICACAO { get; set; }
        public virtual DbSet<OPERADOR> OPERADOR { get; set; }
        public virtual DbSet<OPERADORTIPO> OPERADORTIPO { get; set; }
        public virtual DbSet<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual DbSet<ORCAMENTOITEM> ORCAMENTOITEM { get; set; }
        public virtual DbSet<ORDEMBOBINARELAC> ORDEMBOBINARELAC { get; set; }
        public virtual DbSet<ORDEMPRODLANC> ORDEMPRODLANC { get; set; }
        public virtual DbSet<ORDEMPRODSTATUS> ORDEMPRODSTATUS { get; set; }
        public virtual DbSet<ORDEMPRODUCAO> ORDEMPRODUCAO { get; set; }
        public virtual DbSet<ORDEMRELAC> ORDEMRELAC { get; set; }
        public virtual DbSet<PAIS> PAIS { get; set; }
        public virtual DbSet<PEDFATURARJUNTO> PEDFATURARJUNTO { get; set; }
        public virtual DbSet<PEDIDO> PEDIDOes { get; set; }
        public virtual DbSet<PEDIDOITEM> PEDIDOITEMs { get; set; }
        public virtual DbSet<PEDINTERACAO> PEDINTERACAO { get; set; }
        public virtual DbSet<PEDITEMSTATUSPROD> PEDITEMSTATUSPROD { get; set; }
        public virtual DbSet<PEDSTATUSPROD> PEDSTATUSPROD { get; set; }
        public virtual DbSet<PERIODICIDADE> PERIODICIDADE { get; set; }
        public virtual DbSet<PERIODOAPURACAO> PERIODOAPURACAO { get; set; }
        public virtual DbSet<PERMISSAO> PERMISSAO { get; set; }
        public virtual DbSet<PRECOPRODUTOFRANQUIA> PRECOPRODUTOFRANQUIA { get; set; }
        public virtual DbSet<PRODCATEGORIA> PRODCATEGORIAs { get; set; }
        public virtual DbSet<PRODCLASSE> PRODCLASSE { get; set; }
        public virtual DbSet<PRODFORMAFISCAL> PRODFORMAFISCALs { get; set; }
        public virtual DbSet<PRODPAPEL> PRODPAPELs { get; set; }
        public virtual DbSet<PRODPAPELGRAMATURA> PRODPAPELGRAMATURAs { get; set; }
        public virtual DbSet<PRODSUBCATEGORIA> PRODSUBCATEGORIAs { get; set; }
        public virtual DbSet<PRODTRIBUTACAO> PRODTRIBUTACAOs { get; set; }
        public virtual DbSet<PRODUND> PRODUND { get; set; }
        public virtual DbSet<PRODUTO> PRODUTOes { get; set; }
        public virtual DbSet<PRODUTOSIMPLES> PRODUTOSIMPLES { get; set; }
        public virtual DbSet<REGIAOPRECO> REGIAOPRECOes { get; set; }
        public virtual DbSet<REGISTROBLOQUEADO> REGISTROBLOQUEADOes { get; set; }
        public virtual DbSet<RELCONFORMIDADETIPO> RELCONFORMIDADETIPO { get; set; }
        public virtual DbSet<RESERVADEBOBINA> RESERVADEBOBINAs { get; set; }
        /// <summary>
        /// RESERVADEBOBINA and ReservaDeBobinas are distinct types with different keys. The first
        /// ends with IDITEM and names the product IDPROD; the second uses IDPRD and stops at IDMOV.
        /// Code reaches the second one only through the property name ReservaDeBobinas1.
        /// </summary>
        public virtual DbSet<ReservaDeBobinas> ReservaDeBobinas1 { get; set; }
        public virtual DbSet<SEPARACAOCLICHESTATUS> SEPARACAOCLICHESTATUS { get; set; }
        public virtual DbSet<SETOR> SETORs { get; set; }
        public virtual DbSet<STATUSMOV> STATUSMOVs { get; set; }
        public virtual DbSet<STATUSSUFRAMA> STATUSSUFRAMA { get; set; }
        public virtual DbSet<SaidasAvulsas> SaidasAvulsas { get; set; }
        public virtual DbSet<SaidasAvulsasItem> SaidasAvulsasItem { get; set; }
        public virtual DbSet<TABELADEPRECO> TABELADEPRECOes { get; set; }
        public virtual DbSet<TABELAPRECOESPECIAL> TABELAPRECOESPECIAL { get; set; }
        public virtual DbSet<TABELAREAJUSTE> TABELAREAJUSTE { get; set; }
        public virtual DbSet<TEMPOPRODUCAO> TEMPOPRODUCAO { get; set; }
        public virtual DbSet<TEMPOPRODUCAOTIPO> TEMPOPRODUCAOTIPO { get; set; }
        public virtual DbSet<TINTA> TINTA { get; set; }
        public virtual DbSet<TINTANIVELGASTO> TINTANIVELGASTO { get; set; }
        public virtual DbSet<TIPOMOVIMENTO> TIPOMOVIMENTO { get; set; }
        public virtual DbSet<TIPOMOVIMENTORELAC> TIPOMOVIMENTORELAC { get; set; }
        public virtual DbSet<TIPOMOVIMENTOTRIBOPERACAO> TIPOMOVIMENTOTRIBOPERACAO { get; set; }
        public virtual DbSet<TIPOMOVIMENTOTRIBUTACAOSERVICO> TIPOMOVIMENTOTRIBUTACAOSERVICO { get; set; }
        public virtual DbSet<TIPOMOVIMENTOTRIBUTACAOSERVICOITEM> TIPOMOVIMENTOTRIBUTACAOSERVICOITEM { get; set; }
        public virtual DbSet<TIPOPRAZOENTREGA> TIPOPRAZOENTREGAs { get; set; }
        public virtual DbSet<TIPORECCAIXAFATURA> TIPORECCAIXAFATURA { get; set; }
        public virtual DbSet<TIPORECEBIMENTO> TIPORECEBIMENTO { get; set; }
        public virtual DbSet<TITMMOVCOMPRASIRRF> TITMMOVCOMPRASIRRF { get; set; }
        public virtual DbSet<TITMMOVCOMPRASISSRF> TITMMOVCOMPRASISSRF { get; set; }
        public virtual DbSet<TITMMOVICMSST> TITMMOVICMSST { get; set; }
        public virtual DbSet<TITMMOVNOTA> TITMMOVNOTA { get; set; }
        public virtual DbSet<TMOVCHAVE> TMOVCHAVE { get; set; }
        public virtual DbSet<TMOVCOMPRAS> TMOVCOMPRAS { get; set; }
        public virtual DbSet<TMOVNOTA> TMOVNOTA { get; set; }
        public virtual DbSet<TMOVSUFRAMA> TMOVSUFRAMA { get; set; }
        public virtual DbSet<TMOVTEMPOS> TMOVTEMPOS { get; set; }
        public virtual DbSet<TRANSPORTADORA> TRANSPORTADORAs { get; set; }
        public virtual DbSet<TRIBCONTRIBUINTE> TRIBCONTRIBUINTE { get; set; }
        public virtual DbSet<TRIBCSRF> TRIBCSRF { get; set; }
        public virtual DbSet<TRIBDISPOSITIVOLEGAL> TRIBDISPOSITIVOLEGAL { get; set; }
        public virtual DbSet<TRIBFINALIDADE> TRIBFINALIDADE { get; set; }
        public virtual DbSet<TRIBICMSALIQ> TRIBICMSALIQ { get; set; }
        public virtual DbSet<TRIBICMSBASE> TRIBICMSBASE { get; set; }
        public virtual DbSet<TRIBICMSDISPOSITIVORELAC> TRIBICMSDISPOSITIVORELAC { get; set; }
        public virtual DbSet<TRIBICMSST> TRIBICMSST { get; set; }
        public virtual DbSet<TRIBIPIBALCAOSUSPENSO> TRIBIPIBALCAOSUSPENSO { get; set; }
        public virtual DbSet<TRIBIRRF> TRIBIRRF { get; set; }
        public virtual DbSet<TRIBISS> TRIBISS { get; set; }
        public virtual DbSet<TRIBISSRF> TRIBISSRF { get; set; }
        public virtual DbSet<TipoCSTICMS> TipoCSTICMS { get; set; }
        public virtual DbSet<TipoCSTIPI> TipoCSTIPI { get; set; }
        public virtual DbSet<TipoCSTPIS_COFINS> TipoCSTPIS_COFINS { get; set; }
        public virtual DbSet<TipoIPI> TipoIPI { get; set; }
        public virtual DbSet<USUARIO> USUARIO { get; set; }
        public virtual DbSet<USUARIOLOGADO> USUARIOLOGADO { get; set; }
        public virtual DbSet<USUARIOPERMISSAO> USUARIOPERMISSAO { get; set; }
        public virtual DbSet<VELOCIDADEPRODUCAO> VELOCIDADEPRODUCAO { get; set; }
        public virtual DbSet<VENDEDOR> VENDEDORs { get; set; }
        public virtual DbSet<VENDEDORCARGO> VENDEDORCARGO { get; set; }
        public virtual DbSet<VISITA> VISITA { get; set; }
        public virtual DbSet<VISITAAGENDA> VISITAAGENDA { get; set; }
        public virtual DbSet<VISITARESUMO> VISITARESUMO { get; set; }
        public virtual DbSet<VISITATIPO> VISITATIPO { get; set; }
        public virtual DbSet<VISITATIPORESUMO> VISITATIPORESUMO { get; set; }
        /// <summary>
        /// The VW_ types here and the vw types further down are mapped like tables, each given a
        /// key built from ordinary columns in OnModelCreating. In a tracking query, EF returns rows
        /// that share key values as the same object, so the chosen columns must be unique per row
        /// for results to come back intact.
        /// </summary>
        public virtual DbSet<VW_CLIENTEINATIVADO> VW_CLIENTEINATIVADO { get; set; }
        public virtual DbSet<VW_CLIENTENOVO> VW_CLIENTENOVO { get; set; }
        public virtual DbSet<VW_CLIENTEPADRAOCOMPRA> VW_CLIENTEPADRAOCOMPRA { get; set; }
        public virtual DbSet<VW_CLIENTEREATIVADO> VW_CLIENTEREATIVADO { get; set; }
        public virtual DbSet<WEBSERVICENFETIPO> WEBSERVICENFETIPO { get; set; }
        public virtual DbSet<WEBSERVICENFE> WEBSERVICENFE { get; set; }
        public virtual DbSet<ZNTEstoque> ZNTEstoque { get; set; }
        public virtual DbSet<ZZCTRC> ZZCTRC { get; set; }
        public virtual DbSet<ZZCTRCRELAC> ZZCTRCRELAC { get; set; }
        public virtual DbSet<ZZESTOQUEACABADOBOBINAS> ZZESTOQUEACABADOBOBINAS { get; set; }
        public virtual DbSet<ZZGPARAMS> ZZGPARAMS { get; set; }
        public virtual DbSet<ZZITMMOVRELAC> ZZITMMOVRELAC { get; set; }
        public virtual DbSet<ZZITMMOVRELACORC> ZZITMMOVRELACORC { get; set; }
        public virtual DbSet<ZZMOVRELAC> ZZMOVRELAC { get; set; }
        public virtual DbSet<ZZMOVRELACORC> ZZMOVRELACORC { get; set; }
        public virtual DbSet<ZZRelNConformidade> ZZRelNConformidade { get; set; }
        public virtual DbSet<ZZRelNConformidadeTipo> ZZRelNConformidadeTipo { get; set; }
        public virtual DbSet<ZZRequisicao> ZZRequisicao { get; set; }
        public virtual DbSet<ZZRequisicaoItem> ZZRequisicaoItem { get; set; }
        public virtual DbSet<vwESTOQUE> vwESTOQUE { get; set; }
        public virtual DbSet<vwESTOQUEBALCAO> vwESTOQUEBALCAO { get; set; }
        public virtual DbSet<vwORCAMENTOESTOQUEBOBINA> vwORCAMENTOESTOQUEBOBINA { get; set; }
        public virtual DbSet<vwPEDIDOSBALCAO> vwPEDIDOSBALCAO { get; set; }
        public virtual DbSet<vwREQUISICAOITEM> vwREQUISICAOITEM { get; set; }
        public virtual DbSet<ZZDevolvidas> ZZDevolvidas { get; set; }
        public virtual DbSet<ZZDevolvidasItem> ZZDevolvidasItem { get; set; }

        /// <summary>
        /// EF6 calls this once, when the model for UNIPRODEntities is first needed, and caches the
        /// result for the application domain, so nothing here can vary per instance. Fluent
        /// settings take precedence over conventions and over data-annotation attributes on the
        /// entity classes, so a key or relationship stated here wins over any attribute on the
        /// class.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // As tabelas têm o nome da classe, sem plural, e nada é apagado em cascata.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // With this convention gone, none of the required relationships below gets cascade
            // delete. Removing a principal, such as an EMPRESA that still has PEDIDO rows, does
            // not make EF remove its dependents. Dependents have to be deleted or pointed at
            // another principal first; EF will not do it as part of SaveChanges.
            modelBuilder.Conventions.Remove<OneToManyCascadeDeleteConvention>();

            // Chaves que o próprio código preenche (não são geradas pelo banco).
            modelBuilder.Entity<BAIRROPORDIA>().Property(e => e.IDBAIRRO).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // DatabaseGeneratedOption.None makes EF send the key in the INSERT and never read one
            // back, replacing the identity behaviour EF otherwise gives a single numeric key.
            // Every new CLIENTE must therefore carry a unique IDCLIENTE before SaveChanges: two
            // new clients both left at 0 in one context collide on the same key.
            modelBuilder.Entity<CLIENTE>().Property(e => e.IDCLIENTE).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // NUMEROCTE is the second part of the composite key (SERIECODIGO, NUMEROCTE) declared
            // below, so a number is unique only within its series. Two different SERIECODIGO
            // values may each hold NUMEROCTE 100. The caller supplies both values.
            modelBuilder.Entity<CTRCEMITIDORECNUM>().Property(e => e.NUMEROCTE).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // DUPLICATA, DUPLICATACOMPRA and DUPLICATAINAD are all keyed by a caller-assigned
            // IDDUP. They are separate tables, so the same IDDUP value can exist in each, and
            // nothing configured here relates one to another.
            modelBuilder.Entity<DUPLICATA>().Property(e => e.IDDUP).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<DUPLICATACOMPRA>().Property(e => e.IDDUP).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<DUPLICATAINAD>().Property(e => e.IDDUP).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // EXTRATO also refers to itself through IDEXTRATOTRANSF, configured further down.
            // Because IDEXTRATO is assigned by the caller, a new statement and the one it points
            // at can both be built with known keys before they are saved.
            modelBuilder.Entity<EXTRATO>().Property(e => e.IDEXTRATO).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // NOTA, ORCAMENTO and PEDIDO take their keys from the caller, and their item types
            // (NOTAITEM, ORCAMENTOITEM, PEDIDOITEM) start their composite keys with that same
            // value. The header's ID has to be set before its items are saved. Items linked
            // through the header's collection receive the ID from EF's relationship fix-up.
            modelBuilder.Entity<NOTA>().Property(e => e.IDNOTA).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<ORCAMENTO>().Property(e => e.IDORC).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<PEDIDO>().Property(e => e.IDPED).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<PERMISSAO>().Property(e => e.IDPERMISSAO).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // PRODUTO's IDPROD is caller-assigned. It is referenced by many item, stock and price
            // tables below, and by PRODUTO itself through IDPRODINSULMO and IDPRODCAIXA.
            modelBuilder.Entity<PRODUTO>().Property(e => e.IDPROD).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // SaidasAvulsas takes IDMOV from the caller. SaidasAvulsasItem's key begins with a
            // property of the same name followed by IDMOVItem, and code must set both values when
            // items are created.
            modelBuilder.Entity<SaidasAvulsas>().Property(e => e.IDMOV).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<TRANSPORTADORA>().Property(e => e.IDTRA).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // ZZRequisicao and ZZDevolvidas keep caller-assigned keys. ZZRequisicaoItem is keyed
            // by IDReq plus IDReqItem, so item numbers repeat across requisitions.
            modelBuilder.Entity<ZZRequisicao>().Property(e => e.IDReq).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            modelBuilder.Entity<ZZDevolvidas>().Property(e => e.IDDEV).HasDatabaseGeneratedOption(DatabaseGeneratedOption.None);
            // Composite keys use an anonymous type whose member order is the key's column order.
            // Any composite foreign key pointing at such a key must list its properties in that
            // same order. Here the same IDPEDIDO may exist under two different IDEMP values and
            // still form two rows.
            modelBuilder.Entity<APPPEDIDO>().HasKey(e => new { e.IDEMP, e.IDPEDIDO });
            // NSEQITEM numbers items inside an IDPEDIDO. The key has no company column, so items
            // are told apart only by order number and sequence.
            modelBuilder.Entity<APPPEDIDOITEM>().HasKey(e => new { e.IDPEDIDO, e.NSEQITEM });
            // Keyed by the PRONTO column alone, so EF holds at most one row per PRONTO value, and
            // Find with a PRONTO value returns that row.
            modelBuilder.Entity<APPPEDIDOPRONTO>().HasKey(e => e.PRONTO);
            modelBuilder.Entity<AUTOINC>().HasKey(e => e.CODAUTOINC);
            modelBuilder.Entity<BAIRRO>().HasKey(e => e.IDBAIRRO);
            modelBuilder.Entity<BAIRROPORDIA>().HasKey(e => e.IDBAIRRO);
            modelBuilder.Entity<BANCO>().HasKey(e => e.IDBANCO);
            // One row per LARGURA: Find with a width returns that row's values. A second row with
            // the same LARGURA would be indistinguishable to EF.
            modelBuilder.Entity<BOBPESOMEDIO>().HasKey(e => e.LARGURA);
            modelBuilder.Entity<CAIXA>().HasKey(e => e.IDCAIXA);
            modelBuilder.Entity<CARRO>().HasKey(e => e.IDCARRO);
            modelBuilder.Entity<CENTROCUSTO>().HasKey(e => e.IDCENTROCUSTO);
            modelBuilder.Entity<CHAMADO>().HasKey(e => e.IDCHAMADO);
            modelBuilder.Entity<CIDADE>().HasKey(e => e.IDCIDADE);
            modelBuilder.Entity<CIDADEEMPRESA>().HasKey(e => e.IDCIDADEEMPRESA);
            // CIDADEINSENTIVOFISCAL is keyed by CODMUNICIPIO. Its link to CIDADE uses the
            // separate, optional IDCIDADE column configured below.
            modelBuilder.Entity<CIDADEINSENTIVOFISCAL>().HasKey(e => e.CODMUNICIPIO);
            modelBuilder.Entity<CLIENTE>().HasKey(e => e.IDCLIENTE);
            modelBuilder.Entity<CLIENTEALVO>().HasKey(e => e.IDCLIENTE);
            // EF never treats part of a composite key as store-generated by itself, so IDCONTATO
            // is marked Identity explicitly: EF leaves it out of the INSERT and reads the database
            // value back afterwards. IDCLIENTE, the other key part, is the foreign key to CLIENTE
            // configured below and is filled from the owning client.
            modelBuilder.Entity<CLIENTECONTATO>().HasKey(e => new { e.IDCLIENTE, e.IDCONTATO }).Property(e => e.IDCONTATO).HasDatabaseGeneratedOption(DatabaseGeneratedOption.Identity);
            // One row per client, product and edition. IDPRD and IDEDICAO are also the required
            // links to PRODUTO and EDICAO configured further down.
            modelBuilder.Entity<CLIENTEPRODEDICAO>().HasKey(e => new { e.IDCLIENTE, e.IDPRD, e.IDEDICAO });
            modelBuilder.Entity<CLIENTERAMOATIVIDADE>().HasKey(e => e.IDRAMOATIVIDADE);
            modelBuilder.Entity<CLIENTESEGMENTO>().HasKey(e => e.IDSEGMENTO);
            modelBuilder.Entity<CLIENTETIPO>().HasKey(e => e.IDCLIENTETIPO);
            modelBuilder.Entity<CLIENTETIPOCADASTRO>().HasKey(e => e.IDTIPOCADASTRO);
            modelBuilder.Entity<CONDPAGAMENTO>().HasKey(e => e.IDCONDPAG);
            // Rows are numbered by NSEQCONDPAG within each IDCONDPAG, which is also the required
            // link back to CONDPAGAMENTO.
            modelBuilder.Entity<CONDPAGAMENTOPRAZO>().HasKey(e => new { e.IDCONDPAG, e.NSEQCONDPAG });
            modelBuilder.Entity<CREDITO>().HasKey(e => e.IDCREDITO);
            modelBuilder.Entity<CTRC>().HasKey(e => e.IDCTRC);
            modelBuilder.Entity<CTRCEMITIDO>().HasKey(e => e.IDCTRCEMITIDO);
            modelBuilder.Entity<CTRCEMITIDONOTARELAC>().HasKey(e => e.IDCTRCEMTIDONOTARELAC);
            modelBuilder.Entity<CTRCEMITIDORECNUM>().HasKey(e => new { e.SERIECODIGO, e.NUMEROCTE });
            modelBuilder.Entity<CTRCEMITIDOTRIBUTACAOCFOP>().HasKey(e => e.IDTRIBCFOPCTRC);
            modelBuilder.Entity<CTRCEMITIDOTRIBUTACAOICMS>().HasKey(e => e.IDTRIBICMSCTRC);
            modelBuilder.Entity<CTRCNOTARELAC>().HasKey(e => e.IDCTRCNOTARELAC);
            modelBuilder.Entity<CTRCSTATUS>().HasKey(e => e.IDSTATUSCTRC);
            modelBuilder.Entity<CTRCTOMADORPAPEL>().HasKey(e => e.IDPAPELTOMADOR);
            modelBuilder.Entity<CTRCTOMADORTIPO>().HasKey(e => e.IDTIPOTOMADOR);
            modelBuilder.Entity<CYRELSTATUS>().HasKey(e => e.IDSTATUSCYREL);
            modelBuilder.Entity<DESEMPENHOPRODUCAO>().HasKey(e => e.IDDESEMPENHO);
            modelBuilder.Entity<DESEMPENHOPRODUCAOOBS>().HasKey(e => e.IDDESEMPENHOOBS);
            // Keyed by CODCOLIGADA and IDNAT together, so IDNAT values repeat across CODCOLIGADA
            // values. The same pairing with CODCOLIGADA appears in DREGIAO, GrupoComissao, TipoIPI
            // and ZZCTRC below.
            modelBuilder.Entity<DNATUREZA>().HasKey(e => new { e.CODCOLIGADA, e.IDNAT });
            modelBuilder.Entity<DNATUREZATMOV>().HasKey(e => new { e.IDEMP, e.IDNAT, e.CODTMV });
            modelBuilder.Entity<DREGIAO>().HasKey(e => new { e.CODCOLIGADA, e.IDREGIAO });
            // Entries are numbered by NSEQACERTO within each IDDUP, and IDDUP is also the required
            // link to DUPLICATA. A duplicate with entries 1, 2 and 3 therefore owns three rows,
            // (IDDUP, 1) through (IDDUP, 3).
            modelBuilder.Entity<DUPACERTO>().HasKey(e => new { e.IDDUP, e.NSEQACERTO });
            modelBuilder.Entity<DUPACERTOTIPO>().HasKey(e => e.IDACERTOTIPO);
            modelBuilder.Entity<DUPCNABNUMEROCORRESPONDENTE>().HasKey(e => e.IDNUMEROCORRESPONDENTE);
            modelBuilder.Entity<DUPINTERACAO>().HasKey(e => e.IDDUPINTERACAO);
            modelBuilder.Entity<DUPLICATA>().HasKey(e => e.IDDUP);
            modelBuilder.Entity<DUPLICATACOMPRA>().HasKey(e => e.IDDUP);
            modelBuilder.Entity<DUPLICATAINAD>().HasKey(e => e.IDDUP);
            // Each ordered pair of duplicates appears once: (1, 2) and (2, 1) are different rows.
            // No navigation between DUPRELAC and DUPLICATA is configured in this method.
            modelBuilder.Entity<DUPRELAC>().HasKey(e => new { e.IDDUPORIGEM, e.IDDUPDESTINO });
            modelBuilder.Entity<DUPSTATUS>().HasKey(e => e.IDSTATUSDUP);
            modelBuilder.Entity<DUPSTATUSCOBRANCA>().HasKey(e => e.IDSTATUSCOBRANCA);
            modelBuilder.Entity<EDICAO>().HasKey(e => e.IDEDICAO);
            // Keyed by status and ATIVOEDICAO together, so each IDSTATUSCYREL has at most one row
            // per ATIVOEDICAO value. IDSTATUSCYREL is also its required link to CYRELSTATUS.
            modelBuilder.Entity<EDICAOCYRELSTATUS>().HasKey(e => new { e.IDSTATUSCYREL, e.ATIVOEDICAO });
            modelBuilder.Entity<EDICOESTINTA>().HasKey(e => new { e.IDEDICAO, e.IDTINTA });
            // The EMISSOR_ tables are keyed by IDMOV alone when they hold one row per movement,
            // and by IDMOV plus NSEQITMMOV for COFINS, ICMS, IPI and PIS. EMISSOR_ITENS uses nItem
            // instead of NSEQITMMOV, and a few tables use IDDUP or IDNOTA instead.
            modelBuilder.Entity<EMISSOR_CABECALHO>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<EMISSOR_COFINS>().HasKey(e => new { e.IDMOV, e.NSEQITMMOV });
            modelBuilder.Entity<EMISSOR_DESTINATARIO>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<EMISSOR_DUPLICATAS>().HasKey(e => e.IDDUP);
            modelBuilder.Entity<EMISSOR_EMITENTE>().HasKey(e => e.IDNOTA);
            modelBuilder.Entity<EMISSOR_ICMS>().HasKey(e => new { e.IDMOV, e.NSEQITMMOV });
            modelBuilder.Entity<EMISSOR_INFADIC>().HasKey(e => e.IDMOV);
            // This table has no movement column in its key; rows are identified by TIPO and
            // DESCRICAO alone.
            modelBuilder.Entity<EMISSOR_INFADICDIFAL>().HasKey(e => new { e.TIPO, e.DESCRICAO });
            modelBuilder.Entity<EMISSOR_INFCPL>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<EMISSOR_IPI>().HasKey(e => new { e.IDMOV, e.NSEQITMMOV });
            modelBuilder.Entity<EMISSOR_ITENS>().HasKey(e => new { e.IDMOV, e.nItem });
            // Identified by IDMOVDEVOLUCAO, IDMOVORIGEM and refNFe together, so the same pair of
            // movements may appear with several refNFe values.
            modelBuilder.Entity<EMISSOR_NOTAREF>().HasKey(e => new { e.IDMOVDEVOLUCAO, e.IDMOVORIGEM, e.refNFe });
            modelBuilder.Entity<EMISSOR_NOTAS>().HasKey(e => e.IDMOV);
            // One payment row per IDDUP and tPag value.
            modelBuilder.Entity<EMISSOR_PAGAMENTOS>().HasKey(e => new { e.IDDUP, e.tPag });
            modelBuilder.Entity<EMISSOR_PIS>().HasKey(e => new { e.IDMOV, e.NSEQITMMOV });
            modelBuilder.Entity<EMISSOR_RESPOSTAENVIONFE>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<EMISSOR_TOTAL>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<EMISSOR_TRANSPORTADORA>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<EMISSOR_VOLUMES>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<EMPRESA>().HasKey(e => e.IDEMP);
            modelBuilder.Entity<EMPRESALOCALXML>().HasKey(e => e.IDEMP);
            modelBuilder.Entity<EMPRESAPERCFATURA>().HasKey(e => new { e.IDEMP, e.IDSUBCATEGORIA });
            modelBuilder.Entity<ENDERECO>().HasKey(e => e.IDENDERECO);
            modelBuilder.Entity<ENDTIPO>().HasKey(e => e.IDENDTIPO);
            modelBuilder.Entity<ENDTIPOBAIRRO>().HasKey(e => e.IDTIPOBAIRRO);
            modelBuilder.Entity<ENDTIPORUA>().HasKey(e => e.IDTIPORUA);
            // ESTADO's key is the SIGLA string. Every foreign key named UF or UFEMITENTE below
            // (CIDADE, CLIENTEALVO, ENDERECO, TRIBICMSALIQ, TRIBICMSST, WEBSERVICENFE) therefore
            // stores a SIGLA value, and where the link is optional a null UF means no state.
            modelBuilder.Entity<ESTADO>().HasKey(e => e.SIGLA);
            modelBuilder.Entity<ESTOQUEDISPONIVEL>().HasKey(e => new { e.IDPRD, e.Nivel2 });
            modelBuilder.Entity<ESTOQUEDISPONIVEL_V2>().HasKey(e => new { e.IDPROD, e.IDEDICAO });
            modelBuilder.Entity<ESTOQUEMINIMO>().HasKey(e => new { e.IDPROD, e.IDEDICAO });
            modelBuilder.Entity<EXTRATO>().HasKey(e => e.IDEXTRATO);
            modelBuilder.Entity<EXTRATOSTATUS>().HasKey(e => e.IDSTATUSEXTRATO);
            modelBuilder.Entity<EXTRATOSTATUSEXPORTACAO>().HasKey(e => e.IDSTATUSEXPORTACAO);
            modelBuilder.Entity<FATURARHOJE>().HasKey(e => e.IDFATURARHOJE);
            // Keyed by DATAPROD alone, so EF keeps at most one row per DATAPROD value.
            modelBuilder.Entity<FATURARHOJEOBS>().HasKey(e => e.DATAPROD);
            modelBuilder.Entity<FECHAMENTOCAIXA>().HasKey(e => e.IDFECHAMENTOCAIXA);
            // A FERIADO row is identified by DIA, MES and ANO together; no separate ID column is
            // part of the key.
            modelBuilder.Entity<FERIADO>().HasKey(e => new { e.DIA, e.MES, e.ANO });
            modelBuilder.Entity<FORMULARIO>().HasKey(e => e.IDFORM);
            modelBuilder.Entity<GRUPOCAIXA>().HasKey(e => e.CODGRUPO);
            modelBuilder.Entity<GrupoComissao>().HasKey(e => new { e.CODCOLIGADA, e.IDGrupo });
            modelBuilder.Entity<IMGEDICOES>().HasKey(e => e.IDIMAGEM);
            // Rows here are keyed by company, origin type and NSU, while
            // IMPORTRESPOSTASEFAZCONSULTA on the next line uses only company and origin type. That
            // gives one CONSULTA row per pair, and many responses per pair told apart by NSU.
            // IDEMP and IDTIPOORIGEM are also required links in both tables, configured below.
            modelBuilder.Entity<IMPORTRESPOSTASEFAZ>().HasKey(e => new { e.IDEMP, e.IDTIPOORIGEM, e.NSU });
            modelBuilder.Entity<IMPORTRESPOSTASEFAZCONSULTA>().HasKey(e => new { e.IDEMP, e.IDTIPOORIGEM });
            modelBuilder.Entity<IMPORTRESPOSTASEFAZTIPOORIGEM>().HasKey(e => e.IDTIPOORIGEM);
            modelBuilder.Entity<INVENTARIO>().HasKey(e => e.IDESTOQUE);
            modelBuilder.Entity<INVENTARIOAPURACAO>().HasKey(e => e.IDAPURACAO);
            // Keyed by CONFIRMADO. INVENTARIOAPURACAO links to it through its own optional
            // CONFIRMADO column, so the status row is found by the value stored there.
            modelBuilder.Entity<INVENTARIOAPURACAOSTATUS>().HasKey(e => e.CONFIRMADO);
            modelBuilder.Entity<ITEMOUTROSVALORES>().HasKey(e => e.IDOUTROSVALORES);
            modelBuilder.Entity<ITEMOUTROSVALORESLOCAL>().HasKey(e => e.IDLOCALVALORES);
            modelBuilder.Entity<ITEMOUTROSVALORESTIPO>().HasKey(e => e.IDTIPOOUTROSVALORES);
            modelBuilder.Entity<ITEMOUTROSVALORESUTILIZACAO>().HasKey(e => e.IDUTILIZACAOVALORES);
            modelBuilder.Entity<LIBERACAO>().HasKey(e => e.IDLIBERACAO);
            modelBuilder.Entity<LIBERARDESIGN>().HasKey(e => e.IDLIBERARDESIGN);
            modelBuilder.Entity<LINHAPRODUTIVA>().HasKey(e => e.IDLINHAPRODUTIVA);
            modelBuilder.Entity<LOCALESTOQUE>().HasKey(e => e.IDLOCALESTOQUE);
            modelBuilder.Entity<LOGFOCO>().HasKey(e => e.IDLOG);
            modelBuilder.Entity<META>().HasKey(e => e.IDMETA);
            modelBuilder.Entity<METACLIENTESEGMENTO>().HasKey(e => e.IDMETASEGMENTO);
            modelBuilder.Entity<METAPRODCLASSE>().HasKey(e => e.IDMETACLASSE);
            modelBuilder.Entity<METAPRODSUBCATEGORIA>().HasKey(e => e.IDMETASUBCATEGORIA);
            modelBuilder.Entity<METAVENDEDOR>().HasKey(e => e.IDMETAVENDEDOR);
            modelBuilder.Entity<MODULO>().HasKey(e => e.IDMODULO);
            modelBuilder.Entity<NATUREZAFINANCEIRA>().HasKey(e => e.IDNATFIN);
            // Keyed by MOVIMENTONATFIN. NATUREZAFINANCEIRA refers to it through a column named
            // MOVIMENTO, configured below.
            modelBuilder.Entity<NATUREZAFINANCEIRAMOVIMENTO>().HasKey(e => e.MOVIMENTONATFIN);
            modelBuilder.Entity<NCMs_Tributos>().HasKey(e => e.Codigo);
            modelBuilder.Entity<NOTA>().HasKey(e => e.IDNOTA);
            modelBuilder.Entity<NOTACOMPRA>().HasKey(e => e.IDNOTACOMPRA);
            modelBuilder.Entity<NOTACOMPRAEVENTO>().HasKey(e => e.IDEVENTO);
            modelBuilder.Entity<NOTACOMPRAITEM>().HasKey(e => new { e.IDNOTACOMPRA, e.IDSEQITEM });
            modelBuilder.Entity<NOTACOMPRAMODFRETE>().HasKey(e => e.IDMODFRETE);
            modelBuilder.Entity<NOTACOMPRAPAGAMENTO>().HasKey(e => new { e.IDNOTACOMPRA, e.IDSEQPAGAMENTO });
            // Keyed by the NOMEPRODUTOSEFAZ string itself, so each name maps to at most one row.
            // That row must link to a NATUREZAFINANCEIRA and may link to a PRODUTO or a
            // PRODUTOSIMPLES.
            modelBuilder.Entity<NOTACOMPRARELACPRODUTO>().HasKey(e => e.NOMEPRODUTOSEFAZ);
            modelBuilder.Entity<NOTAINTERACAO>().HasKey(e => e.IDNOTAINTERACAO);
            modelBuilder.Entity<NOTAITEM>().HasKey(e => new { e.IDNOTA, e.IDSEQITEM });
            modelBuilder.Entity<NOTANFEEVENTO>().HasKey(e => new { e.IDNOTA, e.NSEQEVENTO });
            modelBuilder.Entity<NOTANFERESPOSTA>().HasKey(e => e.IDRESP);
            // As with CTRCEMITIDORECNUM, NUMERO is unique only within its SERIE.
            modelBuilder.Entity<NOTARECNUM>().HasKey(e => new { e.SERIE, e.NUMERO });
            modelBuilder.Entity<NOTASTATUSTRANSMISSAO>().HasKey(e => e.IDSTATUSTRANSMISSAO);
            modelBuilder.Entity<NOTASTATUSTRANSMISSAOCSTAT>().HasKey(e => e.CSTAT);
            modelBuilder.Entity<NOTIFICACAO>().HasKey(e => e.IDNOT);
            modelBuilder.Entity<OPERADOR>().HasKey(e => e.IDOPERADOR);
            modelBuilder.Entity<OPERADORTIPO>().HasKey(e => e.IDTIPO);
            modelBuilder.Entity<ORCAMENTO>().HasKey(e => e.IDORC);
            modelBuilder.Entity<ORCAMENTOITEM>().HasKey(e => new { e.IDORC, e.IDSEQITEM });
            // The first two key parts, IDORDEM and IDORDEMLANC, are also the composite foreign key
            // to ORDEMPRODLANC configured below. Each row therefore belongs to one ORDEMPRODLANC
            // row and is distinguished within it by IDBOB.
            modelBuilder.Entity<ORDEMBOBINARELAC>().HasKey(e => new { e.IDORDEM, e.IDORDEMLANC, e.IDBOB });
            // ORDEMBOBINARELAC and TEMPOPRODUCAO rely on the order (IDORDEM, IDORDEMLANC): their
            // HasForeignKey lists name the same two properties in the same order. Swapping the
            // order here would pair IDORDEM with IDORDEMLANC.
            modelBuilder.Entity<ORDEMPRODLANC>().HasKey(e => new { e.IDORDEM, e.IDORDEMLANC });
            modelBuilder.Entity<ORDEMPRODSTATUS>().HasKey(e => e.IDSTATUSORDEM);
            modelBuilder.Entity<ORDEMPRODUCAO>().HasKey(e => e.IDORDEM);
            // Ties an IDPED and NSEQITEM pair to an IDORDEM. IDORDEM is the required link to
            // ORDEMPRODUCAO configured below; no link for the other two columns is configured
            // here.
            modelBuilder.Entity<ORDEMRELAC>().HasKey(e => new { e.IDPED, e.NSEQITEM, e.IDORDEM });
            modelBuilder.Entity<PAIS>().HasKey(e => e.IDPAIS);
            modelBuilder.Entity<PEDFATURARJUNTO>().HasKey(e => new { e.IDPED, e.IDVIN });
            modelBuilder.Entity<PEDIDO>().HasKey(e => e.IDPED);
            // FATURARHOJE points here with (IDMOV, IDITEM). The parts are matched by position, so
            // IDMOV is compared with IDPED and IDITEM with IDSEQITEM.
            modelBuilder.Entity<PEDIDOITEM>().HasKey(e => new { e.IDPED, e.IDSEQITEM });
            modelBuilder.Entity<PEDINTERACAO>().HasKey(e => e.IDPEDINTERACAO);
            modelBuilder.Entity<PEDITEMSTATUSPROD>().HasKey(e => e.CODSTATUSPROD);
            modelBuilder.Entity<PEDSTATUSPROD>().HasKey(e => e.IDSTATUSPROD);
            modelBuilder.Entity<PERIODICIDADE>().HasKey(e => e.IDPERIODICIDADE);
            modelBuilder.Entity<PERIODOAPURACAO>().HasKey(e => e.IDPERIODO);
            modelBuilder.Entity<PERMISSAO>().HasKey(e => e.IDPERMISSAO);
            modelBuilder.Entity<PRECOPRODUTOFRANQUIA>().HasKey(e => new { e.IDEMP, e.IDPROD });
            modelBuilder.Entity<PRODCATEGORIA>().HasKey(e => e.IDCATEGORIA);
            modelBuilder.Entity<PRODCLASSE>().HasKey(e => e.IDCLASSE);
            modelBuilder.Entity<PRODFORMAFISCAL>().HasKey(e => e.CODFORMAFISCAL);
            modelBuilder.Entity<PRODPAPEL>().HasKey(e => e.IDPAPEL);
            modelBuilder.Entity<PRODPAPELGRAMATURA>().HasKey(e => e.IDPAPELGRAMATURA);
            modelBuilder.Entity<PRODSUBCATEGORIA>().HasKey(e => e.IDSUBCATEGORIA);
            modelBuilder.Entity<PRODTRIBUTACAO>().HasKey(e => e.IDPRODTRIBUTACAO);
            modelBuilder.Entity<PRODUND>().HasKey(e => e.CODUND);
            modelBuilder.Entity<PRODUTO>().HasKey(e => e.IDPROD);
            modelBuilder.Entity<PRODUTOSIMPLES>().HasKey(e => e.IDPRODSIMPLES);
            modelBuilder.Entity<REGIAOPRECO>().HasKey(e => e.IDREGIAOPRECO);
            // Keyed by IDORIGEM and DESCORIGEM, so the same IDORIGEM can appear once per
            // DESCORIGEM value.
            modelBuilder.Entity<REGISTROBLOQUEADO>().HasKey(e => new { e.IDORIGEM, e.DESCORIGEM });
            modelBuilder.Entity<RELCONFORMIDADETIPO>().HasKey(e => e.IDTIPO);
            modelBuilder.Entity<RESERVADEBOBINA>().HasKey(e => new { e.IDPROD, e.IDEDICAO, e.IDBOB, e.IDMOV, e.IDITEM });
            modelBuilder.Entity<ReservaDeBobinas>().HasKey(e => new { e.IDPRD, e.IDEDICAO, e.IDBOB, e.IDMOV });
            modelBuilder.Entity<SEPARACAOCLICHESTATUS>().HasKey(e => e.IDSTATUSSEPCLICHE);
            modelBuilder.Entity<SETOR>().HasKey(e => e.IDSETOR);
            modelBuilder.Entity<STATUSMOV>().HasKey(e => e.CODSTATUSMOV);
            modelBuilder.Entity<STATUSSUFRAMA>().HasKey(e => e.IDSTATUSSUFRAMA);
            modelBuilder.Entity<SaidasAvulsas>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<SaidasAvulsasItem>().HasKey(e => new { e.IDMOV, e.IDMOVItem });
            // One row per IDPRD and price region. IDREGIAOPRECO is also the required link to
            // REGIAOPRECO, while IDPRD is only a key part here, with no configured link to
            // PRODUTO.
            modelBuilder.Entity<TABELADEPRECO>().HasKey(e => new { e.IDPRD, e.IDREGIAOPRECO });
            modelBuilder.Entity<TABELAPRECOESPECIAL>().HasKey(e => e.IDPRECOESPECIAL);
            modelBuilder.Entity<TABELAREAJUSTE>().HasKey(e => e.IDREAJUSTE);
            modelBuilder.Entity<TEMPOPRODUCAO>().HasKey(e => e.IDTEMPOPROD);
            modelBuilder.Entity<TEMPOPRODUCAOTIPO>().HasKey(e => e.IDTEMPOPRODTIPO);
            modelBuilder.Entity<TINTA>().HasKey(e => e.IDTINTA);
            modelBuilder.Entity<TINTANIVELGASTO>().HasKey(e => e.IDNIVELGASTO);
            modelBuilder.Entity<TIPOMOVIMENTO>().HasKey(e => e.IDTIPOMOV);
            modelBuilder.Entity<TIPOMOVIMENTORELAC>().HasKey(e => new { e.IDEMP, e.IDTIPOMOVORIG, e.IDTIPOMOVDEST });
            modelBuilder.Entity<TIPOMOVIMENTOTRIBOPERACAO>().HasKey(e => e.IDTRIBOPERACAO);
            modelBuilder.Entity<TIPOMOVIMENTOTRIBUTACAOSERVICO>().HasKey(e => e.IDTRIBSERVICO);
            modelBuilder.Entity<TIPOMOVIMENTOTRIBUTACAOSERVICOITEM>().HasKey(e => e.IDTRIBSERVICOITEM);
            modelBuilder.Entity<TIPOPRAZOENTREGA>().HasKey(e => e.IDTIPOPRAZO);
            // The key combines ISAPRAZO, USATRIBUTO and IDTIPOREC, so one IDTIPOREC can have up to
            // one row for each combination of the other two values.
            modelBuilder.Entity<TIPORECCAIXAFATURA>().HasKey(e => new { e.ISAPRAZO, e.USATRIBUTO, e.IDTIPOREC });
            modelBuilder.Entity<TIPORECEBIMENTO>().HasKey(e => e.IDTIPOREC);
            // These three tables are keyed by CODCOLIGADA alone, so EF treats each CODCOLIGADA
            // value as a single row. If several rows share the value, a tracking query returns
            // each of them as the object materialized first.
            modelBuilder.Entity<TITMMOVCOMPRASIRRF>().HasKey(e => e.CODCOLIGADA);
            modelBuilder.Entity<TITMMOVCOMPRASISSRF>().HasKey(e => e.CODCOLIGADA);
            modelBuilder.Entity<TITMMOVICMSST>().HasKey(e => e.CODCOLIGADA);
            modelBuilder.Entity<TITMMOVNOTA>().HasKey(e => new { e.IDMOV, e.NSEQITMMOV });
            modelBuilder.Entity<TMOVCHAVE>().HasKey(e => new { e.CODCOLIGADA, e.IDMOV });
            modelBuilder.Entity<TMOVCOMPRAS>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<TMOVNOTA>().HasKey(e => e.IDMOV);
            modelBuilder.Entity<TMOVSUFRAMA>().HasKey(e => new { e.IDEMP, e.CODCOLIGADA });
            modelBuilder.Entity<TMOVTEMPOS>().HasKey(e => e.IDTEMPOS);
            modelBuilder.Entity<TRANSPORTADORA>().HasKey(e => e.IDTRA);
            modelBuilder.Entity<TRIBCONTRIBUINTE>().HasKey(e => e.IDTRIBCONTRIBUINTE);
            modelBuilder.Entity<TRIBCSRF>().HasKey(e => e.IDCSRF);
            modelBuilder.Entity<TRIBDISPOSITIVOLEGAL>().HasKey(e => e.IDDISPOSITIVOLEGAL);
            modelBuilder.Entity<TRIBFINALIDADE>().HasKey(e => e.IDTRIBFINALIDADE);
            modelBuilder.Entity<TRIBICMSALIQ>().HasKey(e => e.IDICMSALIQ);
            modelBuilder.Entity<TRIBICMSBASE>().HasKey(e => e.IDICMSBASE);
            modelBuilder.Entity<TRIBICMSDISPOSITIVORELAC>().HasKey(e => e.IDICMSDISPOSITIVORELAC);
            modelBuilder.Entity<TRIBICMSST>().HasKey(e => e.IDICMSST);
            modelBuilder.Entity<TRIBIPIBALCAOSUSPENSO>().HasKey(e => e.IDIPIBALCAOSUSPENSO);
            modelBuilder.Entity<TRIBIRRF>().HasKey(e => e.IDIRRF);
            // Both key parts are also required foreign keys, to TIPOMOVIMENTOTRIBUTACAOSERVICO and
            // to CIDADE. There is at most one row per IDTRIBSERVICO and IDCIDADE pair, and both
            // referenced rows must exist.
            modelBuilder.Entity<TRIBISS>().HasKey(e => new { e.IDTRIBSERVICO, e.IDCIDADE });
            // Keyed by EMITENTEISOPTANTEPELOSIMPLES alone, so the table holds at most one row per
            // value of that column.
            modelBuilder.Entity<TRIBISSRF>().HasKey(e => e.EMITENTEISOPTANTEPELOSIMPLES);
            modelBuilder.Entity<TipoCSTICMS>().HasKey(e => e.CodCSTICMS);
            modelBuilder.Entity<TipoCSTIPI>().HasKey(e => e.CodIPI);
            modelBuilder.Entity<TipoCSTPIS_COFINS>().HasKey(e => e.CodCSTPIS_COFINS);
            modelBuilder.Entity<TipoIPI>().HasKey(e => new { e.CODCOLIGADA, e.CODTIPOIPI });
            modelBuilder.Entity<USUARIO>().HasKey(e => e.CODUSUARIO);
            // A USUARIOLOGADO row is identified by IDPROCESSADOR together with USUARIOWINDOWS.
            // IDEMP and CODUSUARIO are optional links configured below and are not part of the
            // key.
            modelBuilder.Entity<USUARIOLOGADO>().HasKey(e => new { e.IDPROCESSADOR, e.USUARIOWINDOWS });
            // A USUARIOPERMISSAO row is identified by IDEMP, CODUSUARIO and IDPERMISSAO, so the
            // same user and permission may appear once per IDEMP. CODUSUARIO and IDPERMISSAO are
            // required links configured below; IDEMP has no relationship configured in this
            // method.
            modelBuilder.Entity<USUARIOPERMISSAO>().HasKey(e => new { e.IDEMP, e.CODUSUARIO, e.IDPERMISSAO });
            modelBuilder.Entity<VELOCIDADEPRODUCAO>().HasKey(e => e.IDVELOCIDADE);
            modelBuilder.Entity<VENDEDOR>().HasKey(e => e.IDVEN);
            modelBuilder.Entity<VENDEDORCARGO>().HasKey(e => e.IDVENCARGO);
            modelBuilder.Entity<VISITA>().HasKey(e => e.IDVISITA);
            modelBuilder.Entity<VISITAAGENDA>().HasKey(e => e.IDAGENDAVISITA);
            // One row per DATA and IDVEN pair.
            modelBuilder.Entity<VISITARESUMO>().HasKey(e => new { e.DATA, e.IDVEN });
            modelBuilder.Entity<VISITATIPO>().HasKey(e => e.IDTIPOVISITA);
            modelBuilder.Entity<VISITATIPORESUMO>().HasKey(e => e.IDTIPORESUMO);
            modelBuilder.Entity<VW_CLIENTEINATIVADO>().HasKey(e => e.IDCLIENTE);
            // This key includes NOMECLIENTE beside IDCLIENTE, so one IDCLIENTE appearing with two
            // different names counts as two rows for EF.
            modelBuilder.Entity<VW_CLIENTENOVO>().HasKey(e => new { e.IDCLIENTE, e.NOMECLIENTE });
            modelBuilder.Entity<VW_CLIENTEPADRAOCOMPRA>().HasKey(e => e.IDCLIENTE);
            // Keyed by IDPED, so each IDPED value yields one object in a tracking query, whatever
            // the other columns in its rows hold.
            modelBuilder.Entity<VW_CLIENTEREATIVADO>().HasKey(e => e.IDPED);
            modelBuilder.Entity<WEBSERVICENFETIPO>().HasKey(e => e.IDTIPOWEBSERVICE);
            // One row per state, web-service type and environment flag. UFEMITENTE and
            // IDTIPOWEBSERVICE are also required links to ESTADO and WEBSERVICENFETIPO, configured
            // below.
            modelBuilder.Entity<WEBSERVICENFE>().HasKey(e => new { e.UFEMITENTE, e.IDTIPOWEBSERVICE, e.ISAMBIENTEPRODUCAO });
            modelBuilder.Entity<ZNTEstoque>().HasKey(e => e.IDLANESTOQUE);
            modelBuilder.Entity<ZZCTRC>().HasKey(e => new { e.CODCOLIGADA, e.IDCTRC });
            // A four-part key, with CODCOLIGADAORIGEM and IDMOV on one side and CODCOLIGADADESTINO
            // and IDCTRC on the other. No navigation is configured for this type here.
            modelBuilder.Entity<ZZCTRCRELAC>().HasKey(e => new { e.CODCOLIGADAORIGEM, e.IDMOV, e.CODCOLIGADADESTINO, e.IDCTRC });
            modelBuilder.Entity<ZZESTOQUEACABADOBOBINAS>().HasKey(e => e.IDBOBSEQ);
            modelBuilder.Entity<ZZGPARAMS>().HasKey(e => e.IDPARAMS);
            modelBuilder.Entity<ZZITMMOVRELAC>().HasKey(e => e.IDRELACITEM);
            // Keyed by IDMOVORIGEM alone, so each IDMOVORIGEM value has at most one row in this
            // table.
            modelBuilder.Entity<ZZITMMOVRELACORC>().HasKey(e => e.IDMOVORIGEM);
            modelBuilder.Entity<ZZMOVRELAC>().HasKey(e => e.IDRELAC);
            modelBuilder.Entity<ZZMOVRELACORC>().HasKey(e => e.IDRELACORC);
            modelBuilder.Entity<ZZRelNConformidade>().HasKey(e => e.Id);
            modelBuilder.Entity<ZZRelNConformidadeTipo>().HasKey(e => e.IDTipo);
            modelBuilder.Entity<ZZRequisicao>().HasKey(e => e.IDReq);
            modelBuilder.Entity<ZZRequisicaoItem>().HasKey(e => new { e.IDReq, e.IDReqItem });
            // Each vw key lists the columns that together make a row unique. vwESTOQUE uses
            // edition, product and LOCALESTOQUE; the others use product and edition plus IDORC,
            // IDPED or IDREQ.
            modelBuilder.Entity<vwESTOQUE>().HasKey(e => new { e.IDEDICAO, e.IDPROD, e.LOCALESTOQUE });
            modelBuilder.Entity<vwESTOQUEBALCAO>().HasKey(e => new { e.IDPROD, e.IDEDICAO });
            modelBuilder.Entity<vwORCAMENTOESTOQUEBOBINA>().HasKey(e => new { e.IDORC, e.IDSEQITEM, e.IDPROD, e.IDEDICAO });
            modelBuilder.Entity<vwPEDIDOSBALCAO>().HasKey(e => new { e.IDPED, e.IDPROD, e.IDEDICAO });
            modelBuilder.Entity<vwREQUISICAOITEM>().HasKey(e => new { e.IDREQ, e.IDREQITEM });
            modelBuilder.Entity<ZZDevolvidas>().HasKey(e => e.IDDEV);
            // ZZDevolvidasItem rows are keyed by IDEMP, CODCOLIGADA, IDMOV and IDMOVItem. No
            // relationship between ZZDevolvidas and ZZDevolvidasItem is configured in this method.
            modelBuilder.Entity<ZZDevolvidasItem>().HasKey(e => new { e.IDEMP, e.CODCOLIGADA, e.IDMOV, e.IDMOVItem });

            // Many-to-many between CLIENTE and REGIAOPRECO, stored in CLIENTEREGIAOPRECO.
            // MapLeftKey names the column holding the CLIENTE key and MapRightKey the column
            // holding the REGIAOPRECO key. WithMany() without an argument leaves no collection on
            // the other side, so the link can be followed only from CLIENTE. Adding a region to a
            // client's collection inserts one join row on SaveChanges, and removing it deletes
            // that row.
            modelBuilder.Entity<CLIENTE>().HasMany(e => e.REGIAOPRECOes).WithMany().Map(m => m.ToTable("CLIENTEREGIAOPRECO").MapLeftKey("IDCLIENTE").MapRightKey("IDREGIAOPRECO"));
            // A self many-to-many through RELACEDICAO; the left key belongs to the EDICAO holding
            // the EDICAOORIGEM collection. A row with IDEDICAODESTINO 5 and IDEDICAOORIGEM 3 puts
            // record 3 in record 5's EDICAOORIGEM and record 5 in record 3's EDICAODESTINO.
            // Swapping the two column names would reverse every link.
            modelBuilder.Entity<EDICAO>().HasMany(e => e.EDICAOORIGEM).WithMany(e => e.EDICAODESTINO).Map(m => m.ToTable("RELACEDICAO").MapLeftKey("IDEDICAODESTINO").MapRightKey("IDEDICAOORIGEM"));
            // Join tables configured without MapLeftKey or MapRightKey get column names that EF
            // derives by convention from each entity type and its key property. The real tables
            // must use exactly those names, and nothing checks them before the first query.
            modelBuilder.Entity<CONDPAGAMENTO>().HasMany(e => e.EMPRESA).WithMany(e => e.CONDPAGAMENTO).Map(m => m.ToTable("CONDPAGAMENTOEMPRESA"));
            // DUPLICATA has three independent many-to-many links, each with its own join table, so
            // one duplicate is related to LISTACTRCRELAC, LISTACTRCEMITIDO and LISTANOTARELAC
            // entries separately.
            modelBuilder.Entity<DUPLICATA>().HasMany(e => e.LISTACTRCRELAC).WithMany(e => e.LISTADUPLICATARELAC).Map(m => m.ToTable("DUPLICATALISTACTRCRELAC"));
            modelBuilder.Entity<DUPLICATA>().HasMany(e => e.LISTACTRCEMITIDO).WithMany(e => e.LISTADUPLICATA).Map(m => m.ToTable("DUPLICATALISTACTRCEMITIDO"));
            modelBuilder.Entity<DUPLICATA>().HasMany(e => e.LISTANOTARELAC).WithMany(e => e.LISTADUPLICATARELAC).Map(m => m.ToTable("DUPLICATALISTANOTARELAC"));
            modelBuilder.Entity<NOTA>().HasMany(e => e.LISTANOTACOMPRARELAC).WithMany(e => e.LISTANOTARELAC).Map(m => m.ToTable("NOTALISTANOTACOMPRARELAC"));
            // Both sides have composite keys, so this join table holds four foreign-key columns,
            // two for each side's key.
            modelBuilder.Entity<NOTAITEM>().HasMany(e => e.NOTACOMPRAITEM).WithMany(e => e.NOTAITEM).Map(m => m.ToTable("NOTAITEMNOTACOMPRAITEM"));
            // The one-to-many links below follow one pattern. HasOptional allows a null foreign
            // key, meaning no related row, while HasRequired demands a row that exists. WithMany
            // names the collection on the other side, and HasForeignKey ties the link to an
            // existing property instead of a generated column. Once both objects are tracked,
            // setting a bairro's CIDADE also places the bairro in that city's BAIRRO collection.
            modelBuilder.Entity<BAIRRO>().HasOptional(e => e.CIDADE).WithMany(e => e.BAIRRO).HasForeignKey(e => e.IDCIDADE);
            modelBuilder.Entity<BAIRROPORDIA>().HasOptional(e => e.VENDEDOR).WithMany(e => e.BAIRROPORDIA).HasForeignKey(e => e.IDVEN);
            // A one-to-zero-or-one link with no foreign-key property: EF uses BAIRROPORDIA's own
            // key, IDBAIRRO, as the reference to BAIRRO. A BAIRROPORDIA for bairro 42 must
            // therefore have IDBAIRRO 42, which is why its key was excluded from generation above.
            // Each BAIRRO has at most one BAIRROPORDIA.
            modelBuilder.Entity<BAIRROPORDIA>().HasRequired(e => e.BAIRRO).WithOptional(e => e.BAIRROPORDIA);
            modelBuilder.Entity<CAIXA>().HasOptional(e => e.BANCO).WithMany(e => e.CAIXA).HasForeignKey(e => e.IDBANCO);
            modelBuilder.Entity<CARRO>().HasOptional(e => e.EMPRESA).WithMany(e => e.CARRO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<CIDADE>().HasOptional(e => e.ESTADO).WithMany(e => e.CIDADEs).HasForeignKey(e => e.UF);
            // CIDADEEMPRESA must reference both a CIDADE and an EMPRESA. Its key is its own
            // IDCIDADEEMPRESA, so the key does not stop the same pair from being stored twice.
            modelBuilder.Entity<CIDADEEMPRESA>().HasRequired(e => e.CIDADE).WithMany(e => e.CIDADEEMPRESA).HasForeignKey(e => e.IDCIDADE);
            modelBuilder.Entity<CIDADEEMPRESA>().HasRequired(e => e.EMPRESA).WithMany(e => e.CIDADEEMPRESA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<CIDADEINSENTIVOFISCAL>().HasOptional(e => e.CIDADE).WithMany(e => e.CIDADEINSENTIVOFISCALs).HasForeignKey(e => e.IDCIDADE);
            // CLIENTE refers to another record through IDCLIENTEMASTER, exposed as CLIENTE2, and
            // that record's CLIENTE1 collection lists every row pointing at it. A null
            // IDCLIENTEMASTER means no such record.
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CLIENTE2).WithMany(e => e.CLIENTE1).HasForeignKey(e => e.IDCLIENTEMASTER);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CLIENTESEGMENTO).WithMany(e => e.CLIENTEs).HasForeignKey(e => e.IDSEGMENTO);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CLIENTETIPO).WithMany(e => e.CLIENTEs).HasForeignKey(e => e.IDCLIENTETIPO);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CLIENTETIPOCADASTRO).WithMany(e => e.CLIENTEs).HasForeignKey(e => e.IDTIPOCADASTRO);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.TIPOPRAZOENTREGA).WithMany(e => e.CLIENTEs).HasForeignKey(e => e.IDTIPOPRAZO);
            // CLIENTE has two separate links, through IDTRA (TRANSPORTADORA) and through
            // IDTRAREDESPACHO (TRANSPORTADORA1). Each is paired with its own collection, CLIENTEs
            // and CLIENTEs1, and configuring each pair explicitly tells EF which collection
            // belongs to which column.
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.TRANSPORTADORA).WithMany(e => e.CLIENTEs).HasForeignKey(e => e.IDTRA);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.TRANSPORTADORA1).WithMany(e => e.CLIENTEs1).HasForeignKey(e => e.IDTRAREDESPACHO);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.VENDEDOR).WithMany(e => e.CLIENTEs).HasForeignKey(e => e.IDVEN);
            // CODUSUARIOCRIACAO is optional, so a CLIENTE may be saved without a USUARIO.
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.USUARIO).WithMany(e => e.CLIENTE).HasForeignKey(e => e.CODUSUARIOCRIACAO);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CARRO).WithMany(e => e.CLIENTE).HasForeignKey(e => e.IDCARRO);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CONDPAGAMENTO).WithMany(e => e.CLIENTE).HasForeignKey(e => e.IDCONDPAG);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.PERIODICIDADE).WithMany(e => e.CLIENTE).HasForeignKey(e => e.IDPERIODICIDADE);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.EMPRESAPADRAO).WithMany(e => e.CLIENTEPADRAO).HasForeignKey(e => e.IDEMPPADRAO);
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CLIENTERAMOATIVIDADE).WithMany(e => e.CLIENTE).HasForeignKey(e => e.IDRAMOATIVIDADE);
            // CLIENTE points at a CLIENTEALVO through IDCLIENTEALVO. CLIENTEALVO's own key is a
            // column named IDCLIENTE, but no relationship on that column is configured here.
            modelBuilder.Entity<CLIENTE>().HasOptional(e => e.CLIENTEALVO).WithMany(e => e.CLIENTE).HasForeignKey(e => e.IDCLIENTEALVO);
            modelBuilder.Entity<CLIENTEALVO>().HasOptional(e => e.CLIENTESEGMENTO).WithMany(e => e.CLIENTEALVO).HasForeignKey(e => e.IDSEGMENTO);
            modelBuilder.Entity<CLIENTEALVO>().HasOptional(e => e.CLIENTETIPO).WithMany(e => e.CLIENTEALVO).HasForeignKey(e => e.IDCLIENTETIPO);
            modelBuilder.Entity<CLIENTEALVO>().HasOptional(e => e.ESTADO).WithMany(e => e.CLIENTEALVO).HasForeignKey(e => e.UF);
            modelBuilder.Entity<CLIENTEALVO>().HasOptional(e => e.VENDEDOR).WithMany(e => e.CLIENTEALVO).HasForeignKey(e => e.IDVEN);
            // IDCLIENTE is both a key part of CLIENTECONTATO and its required link to CLIENTE. A
            // contact added to a client's CLIENTECONTATOes collection gets that client's IDCLIENTE
            // when saved, and it cannot move to another client without changing its key.
            modelBuilder.Entity<CLIENTECONTATO>().HasRequired(e => e.CLIENTE).WithMany(e => e.CLIENTECONTATOes).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<CLIENTEPRODEDICAO>().HasRequired(e => e.EDICAO).WithMany(e => e.CLIENTEPRODEDICAO).HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<CLIENTEPRODEDICAO>().HasRequired(e => e.PRODUTO).WithMany(e => e.CLIENTEPRODEDICAO).HasForeignKey(e => e.IDPRD);
            modelBuilder.Entity<CONDPAGAMENTOPRAZO>().HasRequired(e => e.CONDPAGAMENTO).WithMany(e => e.CONDPAGAMENTOPRAZO).HasForeignKey(e => e.IDCONDPAG);
            // A CREDITO needs both a CLIENTE and an EMPRESA. With cascade delete removed, EF does
            // not remove credits when either of them is deleted.
            modelBuilder.Entity<CREDITO>().HasRequired(e => e.CLIENTE).WithMany(e => e.CREDITO).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<CREDITO>().HasRequired(e => e.EMPRESA).WithMany(e => e.CREDITO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<CREDITO>().HasOptional(e => e.USUARIO).WithMany(e => e.CREDITO).HasForeignKey(e => e.CODUSUARIOCRIACAO);
            // All of CTRC's links are optional except EMPRESA, so a CTRC can exist without a
            // CLIENTE, CTRCSTATUS, CTRCTOMADORTIPO or TRANSPORTADORA.
            modelBuilder.Entity<CTRC>().HasOptional(e => e.CLIENTE).WithMany(e => e.CTRC).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<CTRC>().HasOptional(e => e.CTRCSTATUS).WithMany(e => e.CTRC).HasForeignKey(e => e.IDSTATUSCTRC);
            modelBuilder.Entity<CTRC>().HasOptional(e => e.CTRCTOMADORTIPO).WithMany(e => e.CTRC).HasForeignKey(e => e.IDTIPOTOMADOR);
            modelBuilder.Entity<CTRC>().HasRequired(e => e.EMPRESA).WithMany(e => e.CTRC).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<CTRC>().HasOptional(e => e.TRANSPORTADORA).WithMany(e => e.CTRC).HasForeignKey(e => e.IDTRA);
            // CTRCEMITIDO has three client links, each with its own column and inverse collection:
            // IDCLIENTEDESTINATARIO (required, CTRCEMITIDO), IDCLIENTEREMETENTE (required,
            // CTRCEMITIDO1) and IDCLIENTETOMADOR (optional, CTRCEMITIDO2). The CTRCEMITIDO
            // collection on the other side therefore lists only the rows linked through
            // IDCLIENTEDESTINATARIO.
            modelBuilder.Entity<CTRCEMITIDO>().HasRequired(e => e.CLIENTEDESTINATARIO).WithMany(e => e.CTRCEMITIDO).HasForeignKey(e => e.IDCLIENTEDESTINATARIO);
            modelBuilder.Entity<CTRCEMITIDO>().HasRequired(e => e.CLIENTEREMETENTE).WithMany(e => e.CTRCEMITIDO1).HasForeignKey(e => e.IDCLIENTEREMETENTE);
            modelBuilder.Entity<CTRCEMITIDO>().HasOptional(e => e.CLIENTETOMADOR).WithMany(e => e.CTRCEMITIDO2).HasForeignKey(e => e.IDCLIENTETOMADOR);
            modelBuilder.Entity<CTRCEMITIDO>().HasOptional(e => e.CONDPAGAMENTO).WithMany(e => e.CTRCEMITIDO).HasForeignKey(e => e.IDCONDPAG);
            modelBuilder.Entity<CTRCEMITIDO>().HasOptional(e => e.CTRCTOMADORPAPEL).WithMany(e => e.CTRCEMITIDO).HasForeignKey(e => e.IDPAPELTOMADOR);
            modelBuilder.Entity<CTRCEMITIDO>().HasOptional(e => e.CTRCTOMADORTIPO).WithMany(e => e.CTRCEMITIDO).HasForeignKey(e => e.IDTIPOTOMADOR);
            modelBuilder.Entity<CTRCEMITIDO>().HasRequired(e => e.EMPRESAEMITENTE).WithMany(e => e.CTRCEMITIDO).HasForeignKey(e => e.IDEMPEMITENTE);
            modelBuilder.Entity<CTRCEMITIDO>().HasOptional(e => e.STATUSMOV).WithMany(e => e.CTRCEMITIDO).HasForeignKey(e => e.CODSTATUSMOV);
            modelBuilder.Entity<CTRCEMITIDO>().HasOptional(e => e.USUARIO).WithMany(e => e.CTRCEMITIDO).HasForeignKey(e => e.CODUSUARIOCRIACAO);
            // A CTRCEMITIDONOTARELAC row must belong to a CTRCEMITIDO and may also reference a
            // NOTA. A null IDNOTA leaves it without a NOTA.
            modelBuilder.Entity<CTRCEMITIDONOTARELAC>().HasOptional(e => e.NOTA).WithMany(e => e.CTRCEMITIDONOTARELAC).HasForeignKey(e => e.IDNOTA);
            modelBuilder.Entity<CTRCEMITIDONOTARELAC>().HasRequired(e => e.CTRCEMITIDO).WithMany(e => e.CTRCEMITIDONOTARELAC).HasForeignKey(e => e.IDCTRCEMITIDO);
            modelBuilder.Entity<CTRCEMITIDOTRIBUTACAOCFOP>().HasRequired(e => e.CLIENTERAMOATIVIDADE).WithMany(e => e.CTRCEMITIDOTRIBUTACAOCFOP).HasForeignKey(e => e.IDRAMOATIVIDADE);
            // CTRCNOTARELAC may reference a NOTA, a NOTACOMPRA, both or neither, but it always
            // references a CTRC.
            modelBuilder.Entity<CTRCNOTARELAC>().HasOptional(e => e.NOTA).WithMany(e => e.CTRCNOTARELAC).HasForeignKey(e => e.IDNOTA);
            modelBuilder.Entity<CTRCNOTARELAC>().HasOptional(e => e.NOTACOMPRA).WithMany(e => e.CTRCNOTARELAC).HasForeignKey(e => e.IDNOTACOMPRA);
            modelBuilder.Entity<CTRCNOTARELAC>().HasRequired(e => e.CTRC).WithMany(e => e.CTRCNOTARELAC).HasForeignKey(e => e.IDCTRC);
            modelBuilder.Entity<DESEMPENHOPRODUCAO>().HasOptional(e => e.LINHAPRODUTIVA).WithMany(e => e.DESEMPENHOPRODUCAO).HasForeignKey(e => e.IDLINHAPRODUTIVA);
            // DESEMPENHOPRODUCAO has two optional links, IDOPERADOR (OPERADOR) and IDOPERADORCOORD
            // (OPERADOR1), with inverse collections DESEMPENHOPRODUCAO and DESEMPENHOPRODUCAO1.
            // The same two-column split reappears on LINHAPRODUTIVA, ORDEMPRODLANC and
            // ORDEMPRODUCAO.
            modelBuilder.Entity<DESEMPENHOPRODUCAO>().HasOptional(e => e.OPERADOR).WithMany(e => e.DESEMPENHOPRODUCAO).HasForeignKey(e => e.IDOPERADOR);
            modelBuilder.Entity<DESEMPENHOPRODUCAO>().HasOptional(e => e.OPERADOR1).WithMany(e => e.DESEMPENHOPRODUCAO1).HasForeignKey(e => e.IDOPERADORCOORD);
            modelBuilder.Entity<DESEMPENHOPRODUCAOOBS>().HasRequired(e => e.DESEMPENHOPRODUCAO).WithMany(e => e.DESEMPENHOPRODUCAOOBS).HasForeignKey(e => e.IDDESEMPENHO);
            modelBuilder.Entity<DNATUREZA>().HasOptional(e => e.EMPRESA).WithMany(e => e.DNATUREZA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<DUPACERTO>().HasOptional(e => e.DUPACERTOTIPO).WithMany(e => e.DUPACERTO).HasForeignKey(e => e.IDACERTOTIPO);
            modelBuilder.Entity<DUPACERTO>().HasOptional(e => e.EXTRATO).WithMany(e => e.DUPACERTO).HasForeignKey(e => e.IDEXTRATO);
            // DUPACERTO's IDDUP is part of its key and is its required link to DUPLICATA. The
            // optional IDEXTRATO ties an entry to an EXTRATO.
            modelBuilder.Entity<DUPACERTO>().HasRequired(e => e.DUPLICATA).WithMany(e => e.DUPACERTO).HasForeignKey(e => e.IDDUP);
            // DUPCNABNUMEROCORRESPONDENTE requires both an EMPRESA and a BANCO, under its own
            // IDNUMEROCORRESPONDENTE key.
            modelBuilder.Entity<DUPCNABNUMEROCORRESPONDENTE>().HasRequired(e => e.EMPRESA).WithMany(e => e.DUPCNABNUMEROCORRESPONDENTE).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<DUPCNABNUMEROCORRESPONDENTE>().HasRequired(e => e.BANCO).WithMany(e => e.DUPCNABNUMEROCORRESPONDENTE).HasForeignKey(e => e.IDBANCO);
            modelBuilder.Entity<DUPINTERACAO>().HasOptional(e => e.DUPLICATA).WithMany(e => e.DUPINTERACAO).HasForeignKey(e => e.IDDUP);
            // A DUPLICATA must belong to an EMPRESA. Every other link (CLIENTE, DUPSTATUS,
            // NATUREZAFINANCEIRA, NOTACOMPRA, CTRC, CTRCEMITIDO) is optional, so those columns may
            // be null.
            modelBuilder.Entity<DUPLICATA>().HasRequired(e => e.EMPRESA).WithMany(e => e.DUPLICATA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<DUPLICATA>().HasOptional(e => e.CLIENTE).WithMany(e => e.DUPLICATA).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<DUPLICATA>().HasOptional(e => e.DUPSTATUS).WithMany(e => e.DUPLICATA).HasForeignKey(e => e.IDSTATUSDUP);
            modelBuilder.Entity<DUPLICATA>().HasOptional(e => e.NATUREZAFINANCEIRA).WithMany(e => e.DUPLICATA).HasForeignKey(e => e.IDNATFIN);
            modelBuilder.Entity<DUPLICATA>().HasOptional(e => e.NOTACOMPRA).WithMany(e => e.DUPLICATA).HasForeignKey(e => e.IDNOTACOMPRA);
            modelBuilder.Entity<DUPLICATA>().HasOptional(e => e.CTRC).WithMany(e => e.DUPLICATA).HasForeignKey(e => e.IDCTRC);
            modelBuilder.Entity<DUPLICATA>().HasOptional(e => e.CTRCEMITIDO).WithMany(e => e.DUPLICATA).HasForeignKey(e => e.IDCTRCEMITIDO);
            modelBuilder.Entity<DUPLICATACOMPRA>().HasOptional(e => e.CLIENTE).WithMany(e => e.DUPLICATACOMPRA).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<DUPLICATACOMPRA>().HasOptional(e => e.CTRCEMITIDO).WithMany(e => e.DUPLICATACOMPRA).HasForeignKey(e => e.IDCTRCEMITIDO);
            // DUPLICATAINAD repeats DUPLICATA's pattern: EMPRESA is required, CLIENTE and
            // CTRCEMITIDO are optional.
            modelBuilder.Entity<DUPLICATAINAD>().HasRequired(e => e.EMPRESA).WithMany(e => e.DUPLICATAINAD).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<DUPLICATAINAD>().HasOptional(e => e.CLIENTE).WithMany(e => e.DUPLICATAINAD).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<DUPLICATAINAD>().HasOptional(e => e.CTRCEMITIDO).WithMany(e => e.DUPLICATAINAD).HasForeignKey(e => e.IDCTRCEMITIDO);
            modelBuilder.Entity<EDICAO>().HasOptional(e => e.CYRELSTATUS).WithMany(e => e.EDICAO).HasForeignKey(e => e.IDSTATUSCYREL);
            modelBuilder.Entity<EDICAOCYRELSTATUS>().HasRequired(e => e.CYRELSTATUS).WithMany(e => e.EDICAOCYRELSTATUS).HasForeignKey(e => e.IDSTATUSCYREL);
            modelBuilder.Entity<EDICOESTINTA>().HasRequired(e => e.EDICAO).WithMany(e => e.EDICOESTINTA).HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<EDICOESTINTA>().HasRequired(e => e.TINTA).WithMany(e => e.EDICOESTINTA).HasForeignKey(e => e.IDTINTA);
            modelBuilder.Entity<EDICOESTINTA>().HasOptional(e => e.TINTANIVELGASTO).WithMany(e => e.EDICOESTINTA).HasForeignKey(e => e.IDNIVELGASTO);
            // EMPRESA refers to other records through IDCLIENTE (CLIENTEEMPRESA, listed back as
            // EMPRESAORIG), IDEMPFATURAMENTO (EMPRESA2, listed as EMPRESA1), IDTRAPADRAO, and
            // IDEMPESTOQUE (EMPRESA3, listed as EMPRESA11). All are optional, so a null column
            // means no such reference.
            modelBuilder.Entity<EMPRESA>().HasOptional(e => e.CLIENTEEMPRESA).WithMany(e => e.EMPRESAORIG).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<EMPRESA>().HasOptional(e => e.EMPRESA2).WithMany(e => e.EMPRESA1).HasForeignKey(e => e.IDEMPFATURAMENTO);
            modelBuilder.Entity<EMPRESA>().HasOptional(e => e.TRANSPORTADORA).WithMany(e => e.EMPRESA).HasForeignKey(e => e.IDTRAPADRAO);
            modelBuilder.Entity<EMPRESA>().HasOptional(e => e.EMPRESA3).WithMany(e => e.EMPRESA11).HasForeignKey(e => e.IDEMPESTOQUE);
            // As with BAIRROPORDIA, EMPRESALOCALXML shares its key with EMPRESA: its IDEMP is the
            // reference. Each EMPRESA has at most one EMPRESALOCALXML, and it carries the same
            // IDEMP.
            modelBuilder.Entity<EMPRESALOCALXML>().HasRequired(e => e.EMPRESA).WithOptional(e => e.EMPRESALOCALXML);
            modelBuilder.Entity<EMPRESAPERCFATURA>().HasRequired(e => e.EDICAO).WithMany(e => e.EMPRESAPERCFATURA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<EMPRESAPERCFATURA>().HasRequired(e => e.PRODSUBCATEGORIA).WithMany(e => e.EMPRESAPERCFATURA).HasForeignKey(e => e.IDSUBCATEGORIA);
            modelBuilder.Entity<ENDERECO>().HasOptional(e => e.CLIENTE).WithMany(e => e.ENDERECOes).HasForeignKey(e => e.IDCLIENTE);
            // An ENDERECO needs an ENDTIPO but may exist without a CLIENTE. Its PAIS, CIDADE,
            // ESTADO (through UF) and BAIRRO links are each optional and independent, so nothing
            // here forces the BAIRRO to belong to the chosen CIDADE.
            modelBuilder.Entity<ENDERECO>().HasRequired(e => e.ENDTIPO).WithMany(e => e.ENDERECOes).HasForeignKey(e => e.IDENDTIPO);
            modelBuilder.Entity<ENDERECO>().HasOptional(e => e.ENDTIPOBAIRRO).WithMany(e => e.ENDERECOes).HasForeignKey(e => e.IDTIPOBAIRRO);
            modelBuilder.Entity<ENDERECO>().HasOptional(e => e.ENDTIPORUA).WithMany(e => e.ENDERECOes).HasForeignKey(e => e.IDTIPORUA);
            modelBuilder.Entity<ENDERECO>().HasOptional(e => e.PAIS).WithMany(e => e.ENDERECO).HasForeignKey(e => e.IDPAIS);
            modelBuilder.Entity<ENDERECO>().HasOptional(e => e.CIDADE).WithMany(e => e.ENDERECO).HasForeignKey(e => e.IDCIDADE);
            modelBuilder.Entity<ENDERECO>().HasOptional(e => e.ESTADO).WithMany(e => e.ENDERECO).HasForeignKey(e => e.UF);
            modelBuilder.Entity<ENDERECO>().HasOptional(e => e.BAIRRO).WithMany(e => e.ENDERECO).HasForeignKey(e => e.IDBAIRRO);
            // ESTADO may point at a REGIAOPRECO, whose ESTADOes collection lists the rows using
            // it.
            modelBuilder.Entity<ESTADO>().HasOptional(e => e.REGIAOPRECO).WithMany(e => e.ESTADOes).HasForeignKey(e => e.IDREGIAOPRECO);
            modelBuilder.Entity<ESTOQUEMINIMO>().HasRequired(e => e.EDICAO).WithMany(e => e.ESTOQUEMINIMO).HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<ESTOQUEMINIMO>().HasRequired(e => e.PRODUTO).WithMany(e => e.ESTOQUEMINIMO1).HasForeignKey(e => e.IDPROD);
            modelBuilder.Entity<EXTRATO>().HasOptional(e => e.EMPRESA).WithMany(e => e.EXTRATO).HasForeignKey(e => e.IDEMP);
            // EXTRATO can point at another record through IDEXTRATOTRANSF, exposed as EXTRATO2 and
            // listed back in EXTRATO1.
            modelBuilder.Entity<EXTRATO>().HasOptional(e => e.EXTRATO2).WithMany(e => e.EXTRATO1).HasForeignKey(e => e.IDEXTRATOTRANSF);
            modelBuilder.Entity<EXTRATO>().HasOptional(e => e.EXTRATOSTATUS).WithMany(e => e.EXTRATO).HasForeignKey(e => e.IDSTATUSEXTRATO);
            modelBuilder.Entity<EXTRATO>().HasOptional(e => e.NATUREZAFINANCEIRA).WithMany(e => e.EXTRATO).HasForeignKey(e => e.IDNATFIN);
            modelBuilder.Entity<EXTRATO>().HasOptional(e => e.TIPORECEBIMENTO).WithMany(e => e.EXTRATO).HasForeignKey(e => e.IDTIPOREC);
            modelBuilder.Entity<EXTRATO>().HasOptional(e => e.EXTRATOSTATUSEXPORTACAO).WithMany(e => e.EXTRATO).HasForeignKey(e => e.IDSTATUSEXPORTACAO);
            // A composite foreign key whose member order must match PEDIDOITEM's key order (IDPED,
            // IDSEQITEM), so IDMOV is matched with IDPED and IDITEM with IDSEQITEM. For example,
            // IDMOV 500 and IDITEM 2 point at the PEDIDOITEM with IDPED 500 and IDSEQITEM 2.
            modelBuilder.Entity<FATURARHOJE>().HasOptional(e => e.PEDIDOITEM).WithMany(e => e.FATURARHOJE).HasForeignKey(e => new { e.IDMOV, e.IDITEM });
            modelBuilder.Entity<FORMULARIO>().HasOptional(e => e.MODULO).WithMany(e => e.FORMULARIO).HasForeignKey(e => e.IDMODULO);
            modelBuilder.Entity<FORMULARIO>().HasOptional(e => e.PERMISSAO).WithMany(e => e.FORMULARIO).HasForeignKey(e => e.IDPERMISSAO);
            // Responses require an EMPRESA and an IMPORTRESPOSTASEFAZTIPOORIGEM. Both columns are
            // also key parts, and EF does not allow key values of a tracked row to change, so the
            // pair cannot be altered on a saved row.
            modelBuilder.Entity<IMPORTRESPOSTASEFAZ>().HasRequired(e => e.EMPRESA).WithMany(e => e.IMPORTRESPOSTASEFAZ).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<IMPORTRESPOSTASEFAZ>().HasRequired(e => e.IMPORTRESPOSTASEFAZTIPOORIGEM).WithMany(e => e.IMPORTRESPOSTASEFAZ).HasForeignKey(e => e.IDTIPOORIGEM);
            modelBuilder.Entity<IMPORTRESPOSTASEFAZCONSULTA>().HasRequired(e => e.EMPRESA).WithMany(e => e.IMPORTRESPOSTASEFAZCONSULTA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<IMPORTRESPOSTASEFAZCONSULTA>().HasRequired(e => e.IMPORTRESPOSTASEFAZTIPOORIGEM).WithMany(e => e.IMPORTRESPOSTASEFAZCONSULTA).HasForeignKey(e => e.IDTIPOORIGEM);
            modelBuilder.Entity<INVENTARIO>().HasOptional(e => e.EMPRESA).WithMany(e => e.INVENTARIO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<INVENTARIO>().HasOptional(e => e.INVENTARIOAPURACAO).WithMany(e => e.INVENTARIO).HasForeignKey(e => e.IDAPURACAO);
            modelBuilder.Entity<INVENTARIOAPURACAO>().HasOptional(e => e.INVENTARIOAPURACAOSTATUS).WithMany(e => e.INVENTARIOAPURACAO).HasForeignKey(e => e.CONFIRMADO);
            modelBuilder.Entity<INVENTARIOAPURACAO>().HasOptional(e => e.EMPRESA).WithMany(e => e.INVENTARIOAPURACAO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<ITEMOUTROSVALORES>().HasRequired(e => e.EMPRESA).WithMany(e => e.ITEMOUTROSVALORES).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<ITEMOUTROSVALORES>().HasRequired(e => e.ITEMOUTROSVALORESTIPO).WithMany(e => e.ITEMOUTROSVALORES).HasForeignKey(e => e.IDTIPOOUTROSVALORES);
            // ITEMOUTROSVALORES may hang off an ORCAMENTOITEM through (IDORC, IDSEQITEM) or off a
            // PEDIDOITEM through (IDPED, IDSEQITEM). Both links share the one IDSEQITEM property,
            // so a row linked both ways carries the same sequence number on each side.
            modelBuilder.Entity<ITEMOUTROSVALORES>().HasOptional(e => e.ORCAMENTOITEM).WithMany(e => e.ITEMOUTROSVALORES).HasForeignKey(e => new { e.IDORC, e.IDSEQITEM });
            // This second ORCAMENTOITEM link has no HasForeignKey, so EF maps it as an independent
            // association, with foreign-key columns named by convention from ORCAMENTOITEM1 and
            // the two key properties. Those columns must exist in the table under those names,
            // because EF creates nothing here.
            modelBuilder.Entity<ITEMOUTROSVALORES>().HasOptional(e => e.ORCAMENTOITEM1).WithMany(e => e.ITEMOUTROSVALORES1);
            modelBuilder.Entity<ITEMOUTROSVALORES>().HasOptional(e => e.PEDIDOITEM).WithMany(e => e.ITEMOUTROSVALORES).HasForeignKey(e => new { e.IDPED, e.IDSEQITEM });
            // ITEMOUTROSVALORESTIPO refers to ITEMOUTROSVALORESLOCAL and
            // ITEMOUTROSVALORESUTILIZACAO through columns named LOCAL and UTILIZACAO.
            modelBuilder.Entity<ITEMOUTROSVALORESTIPO>().HasOptional(e => e.ITEMOUTROSVALORESLOCAL).WithMany(e => e.ITEMOUTROSVALORESTIPO).HasForeignKey(e => e.LOCAL);
            modelBuilder.Entity<ITEMOUTROSVALORESTIPO>().HasOptional(e => e.ITEMOUTROSVALORESUTILIZACAO).WithMany(e => e.ITEMOUTROSVALORESTIPO).HasForeignKey(e => e.UTILIZACAO);
            // LINHAPRODUTIVA may belong to a CENTROCUSTO. PRODUTO, further down, links to the same
            // table through its own IDCENTROCUSTO.
            modelBuilder.Entity<LINHAPRODUTIVA>().HasOptional(e => e.CENTROCUSTO).WithMany(e => e.LINHAPRODUTIVA).HasForeignKey(e => e.IDCENTROCUSTO);
            modelBuilder.Entity<LINHAPRODUTIVA>().HasOptional(e => e.OPERADOR).WithMany(e => e.LINHAPRODUTIVA).HasForeignKey(e => e.IDOPERADOR);
            // LINHAPRODUTIVA has two optional links, IDOPERADOR (OPERADOR) and IDOPERADORCOORD
            // (COORDENADOR), each with its own inverse collection, LINHAPRODUTIVA and
            // LINHAPRODUTIVA1.
            modelBuilder.Entity<LINHAPRODUTIVA>().HasOptional(e => e.COORDENADOR).WithMany(e => e.LINHAPRODUTIVA1).HasForeignKey(e => e.IDOPERADORCOORD);
            modelBuilder.Entity<METACLIENTESEGMENTO>().HasRequired(e => e.CLIENTESEGMENTO).WithMany(e => e.METACLIENTESEGMENTO).HasForeignKey(e => e.IDSEGMENTO);
            modelBuilder.Entity<METACLIENTESEGMENTO>().HasRequired(e => e.METAVENDEDOR).WithMany(e => e.METACLIENTESEGMENTO).HasForeignKey(e => e.IDMETAVENDEDOR);
            modelBuilder.Entity<METAPRODCLASSE>().HasRequired(e => e.METAVENDEDOR).WithMany(e => e.METAPRODCLASSE).HasForeignKey(e => e.IDMETAVENDEDOR);
            modelBuilder.Entity<METAPRODCLASSE>().HasRequired(e => e.PRODCLASSE).WithMany(e => e.METAPRODCLASSE).HasForeignKey(e => e.IDCLASSE);
            modelBuilder.Entity<METAPRODSUBCATEGORIA>().HasRequired(e => e.METAVENDEDOR).WithMany(e => e.METAPRODSUBCATEGORIA).HasForeignKey(e => e.IDMETAVENDEDOR);
            modelBuilder.Entity<METAPRODSUBCATEGORIA>().HasRequired(e => e.PRODSUBCATEGORIA).WithMany(e => e.METAPRODSUBCATEGORIA).HasForeignKey(e => e.IDSUBCATEGORIA);
            // METAVENDEDOR requires both a VENDEDOR and a META. METACLIENTESEGMENTO,
            // METAPRODCLASSE and METAPRODSUBCATEGORIA above each require a METAVENDEDOR in turn.
            modelBuilder.Entity<METAVENDEDOR>().HasRequired(e => e.VENDEDOR).WithMany(e => e.METAVENDEDOR).HasForeignKey(e => e.IDVEN);
            modelBuilder.Entity<METAVENDEDOR>().HasRequired(e => e.META).WithMany(e => e.METAVENDEDOR).HasForeignKey(e => e.IDMETA);
            // NATUREZAFINANCEIRA's MOVIMENTO column holds a MOVIMENTONATFIN key value, and its
            // CODGRUPO holds a GRUPOCAIXA key value; both may be null.
            modelBuilder.Entity<NATUREZAFINANCEIRA>().HasOptional(e => e.NATUREZAFINANCEIRAMOVIMENTO).WithMany(e => e.NATUREZAFINANCEIRA).HasForeignKey(e => e.MOVIMENTO);
            modelBuilder.Entity<NATUREZAFINANCEIRA>().HasOptional(e => e.GRUPOCAIXA).WithMany(e => e.NATUREZAFINANCEIRA).HasForeignKey(e => e.CODGRUPO);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.CARRO).WithMany(e => e.NOTA).HasForeignKey(e => e.IDCARRO);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.CLIENTE).WithMany(e => e.NOTA).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.CONDPAGAMENTO).WithMany(e => e.NOTA).HasForeignKey(e => e.IDCONDPAG);
            // NOTA requires an EMPRESA and a TIPOMOVIMENTO (IDTIPOMOV). ORCAMENTO and PEDIDO below
            // carry the same two required links, so none of the three can be saved without both.
            modelBuilder.Entity<NOTA>().HasRequired(e => e.EMPRESA).WithMany(e => e.NOTA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.PRODFORMAFISCAL).WithMany(e => e.NOTA).HasForeignKey(e => e.CODFORMAFISCAL);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.STATUSMOV).WithMany(e => e.NOTA).HasForeignKey(e => e.CODSTATUSMOV);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.STATUSSUFRAMA).WithMany(e => e.NOTA).HasForeignKey(e => e.IDSTATUSSUFRAMA);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.TRANSPORTADORA).WithMany(e => e.NOTA).HasForeignKey(e => e.IDTRA);
            // IDTRA and IDTRAREDESPACHO reach TRANSPORTADORA and TRANSPORTADORAREDESPACHO, which
            // are listed back through the separate collections NOTA and NOTA1.
            modelBuilder.Entity<NOTA>().HasOptional(e => e.TRANSPORTADORAREDESPACHO).WithMany(e => e.NOTA1).HasForeignKey(e => e.IDTRAREDESPACHO);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.USUARIO).WithMany(e => e.NOTA).HasForeignKey(e => e.CODUSUARIO);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.VENDEDOR).WithMany(e => e.NOTA).HasForeignKey(e => e.IDVEN);
            modelBuilder.Entity<NOTA>().HasRequired(e => e.TIPOMOVIMENTO).WithMany(e => e.NOTA).HasForeignKey(e => e.IDTIPOMOV);
            modelBuilder.Entity<NOTA>().HasOptional(e => e.NOTASTATUSTRANSMISSAO).WithMany(e => e.NOTA).HasForeignKey(e => e.IDSTATUSTRANSMISSAO);
            modelBuilder.Entity<NOTACOMPRA>().HasOptional(e => e.CLIENTE).WithMany(e => e.NOTACOMPRA).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<NOTACOMPRA>().HasRequired(e => e.EMPRESA).WithMany(e => e.NOTACOMPRA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<NOTACOMPRA>().HasOptional(e => e.NOTACOMPRAMODFRETE).WithMany(e => e.NOTACOMPRA).HasForeignKey(e => e.IDMODFRETE);
            modelBuilder.Entity<NOTACOMPRA>().HasOptional(e => e.USUARIOCRIACAO).WithMany(e => e.NOTACOMPRA).HasForeignKey(e => e.CODUSUARIOCRIACAO);
            modelBuilder.Entity<NOTACOMPRA>().HasOptional(e => e.STATUSMOV).WithMany(e => e.NOTACOMPRA).HasForeignKey(e => e.CODSTATUSMOV);
            // NOTACOMPRA has two user links: CODUSUARIOCRIACAO (USUARIOCRIACAO, listed back in
            // NOTACOMPRA) and CODUSUARIOHOMOL (USUARIOHOMOL, listed back in NOTACOMPRA1).
            modelBuilder.Entity<NOTACOMPRA>().HasOptional(e => e.USUARIOHOMOL).WithMany(e => e.NOTACOMPRA1).HasForeignKey(e => e.CODUSUARIOHOMOL);
            modelBuilder.Entity<NOTACOMPRAEVENTO>().HasRequired(e => e.NOTACOMPRA).WithMany(e => e.NOTACOMPRAEVENTO).HasForeignKey(e => e.IDNOTACOMPRA);
            // NOTACOMPRAITEM requires its NOTACOMPRA and an EMPRESA. It may point at a PRODUTO or
            // a PRODUTOSIMPLES, each through its own optional column.
            modelBuilder.Entity<NOTACOMPRAITEM>().HasRequired(e => e.EMPRESA).WithMany(e => e.NOTACOMPRAITEM).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<NOTACOMPRAITEM>().HasOptional(e => e.NATUREZAFINANCEIRA).WithMany(e => e.NOTACOMPRAITEM).HasForeignKey(e => e.IDNATFIN);
            modelBuilder.Entity<NOTACOMPRAITEM>().HasRequired(e => e.NOTACOMPRA).WithMany(e => e.NOTACOMPRAITEM).HasForeignKey(e => e.IDNOTACOMPRA);
            modelBuilder.Entity<NOTACOMPRAITEM>().HasOptional(e => e.PRODUTO).WithMany(e => e.NOTACOMPRAITEM).HasForeignKey(e => e.IDPROD);
            modelBuilder.Entity<NOTACOMPRAITEM>().HasOptional(e => e.PRODUTOSIMPLES).WithMany(e => e.NOTACOMPRAITEM).HasForeignKey(e => e.IDPRODSIMPLES);
            modelBuilder.Entity<NOTACOMPRAPAGAMENTO>().HasRequired(e => e.NOTACOMPRA).WithMany(e => e.NOTACOMPRAPAGAMENTO).HasForeignKey(e => e.IDNOTACOMPRA);
            modelBuilder.Entity<NOTACOMPRARELACPRODUTO>().HasRequired(e => e.NATUREZAFINANCEIRA).WithMany(e => e.NOTACOMPRARELACPRODUTO).HasForeignKey(e => e.IDNATFIN);
            modelBuilder.Entity<NOTACOMPRARELACPRODUTO>().HasOptional(e => e.PRODUTO).WithMany(e => e.NOTACOMPRARELACPRODUTO).HasForeignKey(e => e.IDPROD);
            modelBuilder.Entity<NOTACOMPRARELACPRODUTO>().HasOptional(e => e.PRODUTOSIMPLES).WithMany(e => e.NOTACOMPRARELACPRODUTO).HasForeignKey(e => e.IDPRODSIMPLES);
            modelBuilder.Entity<NOTAITEM>().HasRequired(e => e.EDICAO).WithMany(e => e.NOTAITEM).HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<NOTAITEM>().HasRequired(e => e.PRODUTO).WithMany(e => e.NOTAITEM).HasForeignKey(e => e.IDPROD);
            // NOTAITEM requires a NOTA, a PRODUTO and an EDICAO. IDNOTA is also the first key
            // part, so items are numbered by IDSEQITEM within their NOTA, and a NOTA's NOTAITEM
            // collection holds exactly the rows with its IDNOTA.
            modelBuilder.Entity<NOTAITEM>().HasRequired(e => e.NOTA).WithMany(e => e.NOTAITEM).HasForeignKey(e => e.IDNOTA);
            modelBuilder.Entity<NOTANFEEVENTO>().HasRequired(e => e.NOTA).WithMany(e => e.NOTANFEEVENTO).HasForeignKey(e => e.IDNOTA);
            modelBuilder.Entity<NOTANFERESPOSTA>().HasOptional(e => e.NOTA).WithMany(e => e.NOTANFERESPOSTA).HasForeignKey(e => e.IDNOTA);
            // Each CSTAT value maps to one required NOTASTATUSTRANSMISSAO.
            modelBuilder.Entity<NOTASTATUSTRANSMISSAOCSTAT>().HasRequired(e => e.NOTASTATUSTRANSMISSAO).WithMany(e => e.NOTASTATUSTRANSMISSAOCSTAT).HasForeignKey(e => e.IDSTATUSTRANSMISSAO);
            modelBuilder.Entity<OPERADOR>().HasOptional(e => e.OPERADORTIPO).WithMany(e => e.OPERADOR).HasForeignKey(e => e.IDTIPO);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.CARRO).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDCARRO);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.CLIENTE).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.CLIENTEALVO).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDCLIENTEALVO);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.CONDPAGAMENTO).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDCONDPAG);
            modelBuilder.Entity<ORCAMENTO>().HasRequired(e => e.EMPRESA).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.PRODFORMAFISCAL).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.CODFORMAFISCAL);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.STATUSMOV).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.CODSTATUSMOV);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.STATUSSUFRAMA).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDSTATUSSUFRAMA);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.TIPOPRAZOENTREGA).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDTIPOPRAZO);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.TRANSPORTADORA).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDTRA);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.USUARIO).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.CODUSUARIO);
            modelBuilder.Entity<ORCAMENTO>().HasOptional(e => e.VENDEDOR).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDVEN);
            modelBuilder.Entity<ORCAMENTO>().HasRequired(e => e.TIPOMOVIMENTO).WithMany(e => e.ORCAMENTO).HasForeignKey(e => e.IDTIPOMOV);
            // ORCAMENTOITEM mirrors NOTAITEM: IDORC is both the first key part and the required
            // link, and PRODUTO and EDICAO are required as well.
            modelBuilder.Entity<ORCAMENTOITEM>().HasRequired(e => e.ORCAMENTO).WithMany(e => e.ORCAMENTOITEM).HasForeignKey(e => e.IDORC);
            modelBuilder.Entity<ORCAMENTOITEM>().HasRequired(e => e.EDICAO).WithMany(e => e.ORCAMENTOITEM).HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<ORCAMENTOITEM>().HasRequired(e => e.PRODUTO).WithMany(e => e.ORCAMENTOITEM).HasForeignKey(e => e.IDPROD);
            modelBuilder.Entity<ORDEMBOBINARELAC>().HasRequired(e => e.EDICAO).WithMany(e => e.ORDEMBOBINARELAC).HasForeignKey(e => e.IDEDICAO);
            // The composite foreign key lists IDORDEM then IDORDEMLANC, matching ORDEMPRODLANC's
            // key order. Both properties are also the first two parts of ORDEMBOBINARELAC's own
            // key.
            modelBuilder.Entity<ORDEMBOBINARELAC>().HasRequired(e => e.ORDEMPRODLANC).WithMany(e => e.ORDEMBOBINARELAC).HasForeignKey(e => new { e.IDORDEM, e.IDORDEMLANC });
            modelBuilder.Entity<ORDEMBOBINARELAC>().HasRequired(e => e.PRODUTO).WithMany(e => e.ORDEMBOBINARELAC).HasForeignKey(e => e.IDPROD);
            modelBuilder.Entity<ORDEMPRODLANC>().HasOptional(e => e.LINHAPRODUTIVA).WithMany(e => e.ORDEMPRODLANC).HasForeignKey(e => e.IDLINHAPRODUTIVA);
            // ORDEMPRODLANC stores its PRODUTO link in IDINSULMOPAPEL, not in an IDPROD column.
            modelBuilder.Entity<ORDEMPRODLANC>().HasOptional(e => e.PRODUTO).WithMany(e => e.ORDEMPRODLANC).HasForeignKey(e => e.IDINSULMOPAPEL);
            modelBuilder.Entity<ORDEMPRODLANC>().HasOptional(e => e.OPERADOR).WithMany(e => e.ORDEMPRODLANC).HasForeignKey(e => e.IDOPERADOR);
            modelBuilder.Entity<ORDEMPRODLANC>().HasOptional(e => e.OPERADOR1).WithMany(e => e.ORDEMPRODLANC1).HasForeignKey(e => e.IDOPERADORCOORD);
            modelBuilder.Entity<ORDEMPRODUCAO>().HasOptional(e => e.LINHAPRODUTIVA).WithMany(e => e.ORDEMPRODUCAO).HasForeignKey(e => e.IDLINHAPRODUTIVA);
            modelBuilder.Entity<ORDEMPRODUCAO>().HasOptional(e => e.ORDEMPRODSTATUS).WithMany(e => e.ORDEMPRODUCAO).HasForeignKey(e => e.IDSTATUSORDEM);
            modelBuilder.Entity<ORDEMPRODUCAO>().HasOptional(e => e.SEPARACAOCLICHESTATUS).WithMany(e => e.ORDEMPRODUCAO).HasForeignKey(e => e.IDSTATUSSEPCLICHE);
            // WithMany() has no argument, so EDICAO gets no collection for this link, and the link
            // can be followed only from ORDEMPRODUCAO.
            modelBuilder.Entity<ORDEMPRODUCAO>().HasOptional(e => e.EDICAO).WithMany().HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<ORDEMPRODUCAO>().HasOptional(e => e.OPERADOR).WithMany(e => e.ORDEMPRODUCAO).HasForeignKey(e => e.IDOPERADOR);
            modelBuilder.Entity<ORDEMPRODUCAO>().HasOptional(e => e.COORDENADOR).WithMany(e => e.ORDEMPRODUCAO1).HasForeignKey(e => e.IDOPERADORCOORD);
            // Every ORDEMRELAC row requires an existing ORDEMPRODUCAO, and it can be reached in
            // reverse through that row's ORDEMRELAC collection.
            modelBuilder.Entity<ORDEMRELAC>().HasRequired(e => e.ORDEMPRODUCAO).WithMany(e => e.ORDEMRELAC).HasForeignKey(e => e.IDORDEM);
            modelBuilder.Entity<PEDFATURARJUNTO>().HasRequired(e => e.PEDIDO).WithMany(e => e.PEDFATURARJUNTO).HasForeignKey(e => e.IDPED);
            modelBuilder.Entity<PEDFATURARJUNTO>().HasOptional(e => e.USUARIO).WithMany(e => e.PEDFATURARJUNTO).HasForeignKey(e => e.CODUSUARIO);
            // PEDIDO's links other than EMPRESA and TIPOMOVIMENTO are optional. A PEDIDO may be
            // saved with no CLIENTE, VENDEDOR or TRANSPORTADORA, and those navigations then come
            // back null.
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.CLIENTE).WithMany(e => e.PEDIDOes).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<PEDIDO>().HasRequired(e => e.EMPRESA).WithMany(e => e.PEDIDOes).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.PRODFORMAFISCAL).WithMany(e => e.PEDIDOes).HasForeignKey(e => e.CODFORMAFISCAL);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.STATUSMOV).WithMany(e => e.PEDIDO).HasForeignKey(e => e.CODSTATUSMOV);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.TIPOPRAZOENTREGA).WithMany(e => e.PEDIDOes).HasForeignKey(e => e.IDTIPOPRAZO);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.TRANSPORTADORA).WithMany(e => e.PEDIDOes).HasForeignKey(e => e.IDTRA);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.VENDEDOR).WithMany(e => e.PEDIDOes).HasForeignKey(e => e.IDVEN);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.USUARIO).WithMany(e => e.PEDIDO).HasForeignKey(e => e.CODUSUARIO);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.CARRO).WithMany(e => e.PEDIDO).HasForeignKey(e => e.IDCARRO);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.CONDPAGAMENTO).WithMany(e => e.PEDIDO).HasForeignKey(e => e.IDCONDPAG);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.PEDSTATUSPROD).WithMany(e => e.PEDIDO).HasForeignKey(e => e.IDSTATUSPROD);
            modelBuilder.Entity<PEDIDO>().HasOptional(e => e.STATUSSUFRAMA).WithMany(e => e.PEDIDO).HasForeignKey(e => e.IDSTATUSSUFRAMA);
            modelBuilder.Entity<PEDIDO>().HasRequired(e => e.TIPOMOVIMENTO).WithMany(e => e.PEDIDO).HasForeignKey(e => e.IDTIPOMOV);
            modelBuilder.Entity<PEDIDOITEM>().HasRequired(e => e.EDICAO).WithMany(e => e.PEDIDOITEM).HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<PEDIDOITEM>().HasOptional(e => e.LIBERARDESIGN).WithMany(e => e.PEDIDOITEM).HasForeignKey(e => e.IDLIBERARDESIGN);
            // A PEDIDOITEM requires its PEDIDO, PRODUTO and EDICAO. As with NOTAITEM, IDPED
            // doubles as the first key part.
            modelBuilder.Entity<PEDIDOITEM>().HasRequired(e => e.PEDIDO).WithMany(e => e.PEDIDOITEM).HasForeignKey(e => e.IDPED);
            modelBuilder.Entity<PEDIDOITEM>().HasOptional(e => e.PEDITEMSTATUSPROD).WithMany(e => e.PEDIDOITEM).HasForeignKey(e => e.CODSTATUSPROD);
            modelBuilder.Entity<PEDIDOITEM>().HasRequired(e => e.PRODUTO).WithMany(e => e.PEDIDOITEM).HasForeignKey(e => e.IDPROD);
            modelBuilder.Entity<PEDINTERACAO>().HasOptional(e => e.PEDIDO).WithMany(e => e.PEDINTERACAO).HasForeignKey(e => e.IDPED);
            modelBuilder.Entity<PRECOPRODUTOFRANQUIA>().HasRequired(e => e.EMPRESA).WithMany(e => e.PRECOPRODUTOFRANQUIA).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<PRECOPRODUTOFRANQUIA>().HasRequired(e => e.PRODUTO).WithMany(e => e.PRECOPRODUTOFRANQUIA).HasForeignKey(e => e.IDPROD);
            // PRODCLASSE can point at another record through IDCLASSESEMLOGO (PRODCLASSE2), listed
            // back in PRODCLASSE1.
            modelBuilder.Entity<PRODCLASSE>().HasOptional(e => e.PRODCLASSE2).WithMany(e => e.PRODCLASSE1).HasForeignKey(e => e.IDCLASSESEMLOGO);
            modelBuilder.Entity<PRODPAPELGRAMATURA>().HasRequired(e => e.PRODPAPEL).WithMany(e => e.PRODPAPELGRAMATURAs).HasForeignKey(e => e.IDPAPEL);
            modelBuilder.Entity<PRODSUBCATEGORIA>().HasOptional(e => e.PRODCATEGORIA).WithMany(e => e.PRODSUBCATEGORIAs).HasForeignKey(e => e.IDCATEGORIA);
            // PRODUTO's links to CENTROCUSTO, LOCALESTOQUE, PRODCATEGORIA, PRODSUBCATEGORIA and
            // the other lookup tables below are all optional, so each of those columns may be
            // null.
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.CENTROCUSTO).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDCENTROCUSTO);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.LOCALESTOQUE).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDLOCALESTOQUE);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODCATEGORIA).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDCATEGORIA);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODFORMAFISCAL).WithMany(e => e.PRODUTO).HasForeignKey(e => e.CODFORMAFISCAL);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODPAPEL).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDPAPEL);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODPAPELGRAMATURA).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDPAPELGRAMATURA);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODSUBCATEGORIA).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDSUBCATEGORIA);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODTRIBUTACAO).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDPRODTRIBUTACAO);
            // PRODUTO refers to other records twice, and both links may be null: IDPRODINSULMO
            // (PRODUTOINSUMO, listed back in PRODUTOUSAMINSUMO) and IDPRODCAIXA (PRODUTOCAIXA,
            // listed back in PRODUTOUSAMCAIXA).
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODUTOINSUMO).WithMany(e => e.PRODUTOUSAMINSUMO).HasForeignKey(e => e.IDPRODINSULMO);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODCLASSE).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDCLASSE);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODUND).WithMany(e => e.PRODUTO).HasForeignKey(e => e.CODUND);
            // IDEMPEXCLUSIVO links a PRODUTO to an EMPRESA; when it is null, no EMPRESA is linked.
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.EMPRESA).WithMany(e => e.PRODUTO).HasForeignKey(e => e.IDEMPEXCLUSIVO);
            modelBuilder.Entity<PRODUTO>().HasOptional(e => e.PRODUTOCAIXA).WithMany(e => e.PRODUTOUSAMCAIXA).HasForeignKey(e => e.IDPRODCAIXA);
            modelBuilder.Entity<PRODUTOSIMPLES>().HasOptional(e => e.PRODUND).WithMany(e => e.PRODUTOSIMPLES).HasForeignKey(e => e.CODUND);
            modelBuilder.Entity<RESERVADEBOBINA>().HasRequired(e => e.PRODUTO).WithMany(e => e.RESERVADEBOBINA).HasForeignKey(e => e.IDPROD);
            // SETOR and USUARIO are linked in both directions by two independent relationships:
            // SETOR.CODUSUARIOLIDER here and USUARIO.IDSETOR further down. Neither constrains the
            // other, so the model does not require a USUARIOLIDER to belong to the SETOR that
            // names it.
            modelBuilder.Entity<SETOR>().HasOptional(e => e.USUARIOLIDER).WithMany(e => e.SETORLIDER).HasForeignKey(e => e.CODUSUARIOLIDER);
            modelBuilder.Entity<TABELADEPRECO>().HasRequired(e => e.REGIAOPRECO).WithMany(e => e.TABELADEPRECOes).HasForeignKey(e => e.IDREGIAOPRECO);
            modelBuilder.Entity<TABELAREAJUSTE>().HasRequired(e => e.PRODCLASSE).WithMany(e => e.TABELAREAJUSTE).HasForeignKey(e => e.IDCLASSE);
            modelBuilder.Entity<TABELAREAJUSTE>().HasRequired(e => e.PRODPAPELGRAMATURA).WithMany(e => e.TABELAREAJUSTE).HasForeignKey(e => e.IDPAPELGRAMATURA);
            modelBuilder.Entity<TABELAREAJUSTE>().HasRequired(e => e.PRODSUBCATEGORIA).WithMany(e => e.TABELAREAJUSTE).HasForeignKey(e => e.IDSUBCATEGORIA);
            modelBuilder.Entity<TEMPOPRODUCAO>().HasRequired(e => e.TEMPOPRODUCAOTIPO).WithMany(e => e.TEMPOPRODUCAO).HasForeignKey(e => e.IDTEMPOPRODTIPO);
            modelBuilder.Entity<TEMPOPRODUCAO>().HasOptional(e => e.LINHAPRODUTIVA).WithMany(e => e.TEMPOPRODUCAO).HasForeignKey(e => e.IDLINHAPRODUTIVA);
            // TEMPOPRODUCAO may point at an ORDEMPRODLANC, listing (IDORDEM, IDORDEMLANC) in the
            // same order as that key. It must also have a TEMPOPRODUCAOTIPO.
            modelBuilder.Entity<TEMPOPRODUCAO>().HasOptional(e => e.ORDEMPRODLANC).WithMany(e => e.TEMPOPRODUCAO).HasForeignKey(e => new { e.IDORDEM, e.IDORDEMLANC });
            modelBuilder.Entity<TIPOMOVIMENTO>().HasOptional(e => e.EMPRESA).WithMany(e => e.TIPOMOVIMENTO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<TIPOMOVIMENTO>().HasOptional(e => e.NATUREZAFINANCEIRA).WithMany(e => e.TIPOMOVIMENTO).HasForeignKey(e => e.IDNATFIN);
            // TIPOMOVIMENTO stores its PRODUTO link in IDPRODAVULSA.
            modelBuilder.Entity<TIPOMOVIMENTO>().HasOptional(e => e.PRODUTO).WithMany(e => e.TIPOMOVIMENTO).HasForeignKey(e => e.IDPRODAVULSA);
            modelBuilder.Entity<TIPOMOVIMENTORELAC>().HasRequired(e => e.EMPRESA).WithMany(e => e.TIPOMOVIMENTORELAC).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<TMOVTEMPOS>().HasOptional(e => e.CARRO).WithMany(e => e.TMOVTEMPOS).HasForeignKey(e => e.IDCARRO);
            modelBuilder.Entity<TRANSPORTADORA>().HasOptional(e => e.CLIENTE2).WithMany(e => e.TRANSPORTADORA2).HasForeignKey(e => e.IDCLIENTE);
            // Ignore removes TRANSPORTADORA1 and TRANSPORTADORA2 from the model. EF neither reads
            // nor writes them, Include cannot load them, and any value they hold exists only in
            // memory.
            modelBuilder.Entity<TRANSPORTADORA>().Ignore(e => e.TRANSPORTADORA1).Ignore(e => e.TRANSPORTADORA2);
            // TRIBCSRF, TRIBIRRF and TRIBISS each require a TIPOMOVIMENTOTRIBUTACAOSERVICO through
            // IDTRIBSERVICO.
            modelBuilder.Entity<TRIBCSRF>().HasRequired(e => e.TIPOMOVIMENTOTRIBUTACAOSERVICO).WithMany(e => e.TRIBCSRF).HasForeignKey(e => e.IDTRIBSERVICO);
            // A TRIBICMSALIQ row requires an EMPRESA, a PRODTRIBUTACAO, a TRIBCONTRIBUINTE, a
            // TRIBFINALIDADE and a TIPOMOVIMENTOTRIBOPERACAO. Its UF is optional, and a null UF
            // leaves the row without a state.
            modelBuilder.Entity<TRIBICMSALIQ>().HasRequired(e => e.EMPRESA).WithMany(e => e.TRIBICMSALIQ).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<TRIBICMSALIQ>().HasOptional(e => e.ESTADO).WithMany(e => e.TRIBICMSALIQ).HasForeignKey(e => e.UF);
            modelBuilder.Entity<TRIBICMSALIQ>().HasRequired(e => e.PRODTRIBUTACAO).WithMany(e => e.TRIBICMSALIQ).HasForeignKey(e => e.IDPRODTRIBUTACAO);
            modelBuilder.Entity<TRIBICMSALIQ>().HasRequired(e => e.TRIBCONTRIBUINTE).WithMany(e => e.TRIBICMSALIQ).HasForeignKey(e => e.IDTRIBCONTRIBUINTE);
            modelBuilder.Entity<TRIBICMSALIQ>().HasRequired(e => e.TRIBFINALIDADE).WithMany(e => e.TRIBICMSALIQ).HasForeignKey(e => e.IDTRIBFINALIDADE);
            modelBuilder.Entity<TRIBICMSALIQ>().HasRequired(e => e.TIPOMOVIMENTOTRIBOPERACAO).WithMany(e => e.TRIBICMSALIQ).HasForeignKey(e => e.IDTRIBOPERACAO);
            modelBuilder.Entity<TRIBICMSBASE>().HasOptional(e => e.EMPRESA).WithMany(e => e.TRIBICMSBASE).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<TRIBICMSDISPOSITIVORELAC>().HasRequired(e => e.TRIBDISPOSITIVOLEGAL).WithMany(e => e.TRIBICMSDISPOSITIVORELAC).HasForeignKey(e => e.IDDISPOSITIVOLEGAL);
            // TRIBICMSDISPOSITIVORELAC links one TRIBICMSALIQ to one TRIBDISPOSITIVOLEGAL, both
            // required, under its own IDICMSDISPOSITIVORELAC key.
            modelBuilder.Entity<TRIBICMSDISPOSITIVORELAC>().HasRequired(e => e.TRIBICMSALIQ).WithMany(e => e.TRIBICMSDISPOSITIVORELAC).HasForeignKey(e => e.IDICMSALIQ);
            modelBuilder.Entity<TRIBICMSST>().HasOptional(e => e.EMPRESA).WithMany(e => e.TRIBICMSST).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<TRIBICMSST>().HasOptional(e => e.ESTADO).WithMany(e => e.TRIBICMSST).HasForeignKey(e => e.UF);
            modelBuilder.Entity<TRIBIPIBALCAOSUSPENSO>().HasOptional(e => e.EMPRESA).WithMany(e => e.TRIBIPIBALCAOSUSPENSO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<TRIBIPIBALCAOSUSPENSO>().HasOptional(e => e.TRIBDISPOSITIVOLEGAL).WithMany(e => e.TRIBIPIBALCAOSUSPENSO).HasForeignKey(e => e.IDDISPOSITIVOLEGAL);
            modelBuilder.Entity<TRIBIRRF>().HasRequired(e => e.TIPOMOVIMENTOTRIBUTACAOSERVICO).WithMany(e => e.TRIBIRRF).HasForeignKey(e => e.IDTRIBSERVICO);
            modelBuilder.Entity<TRIBISS>().HasRequired(e => e.CIDADE).WithMany(e => e.TRIBISS).HasForeignKey(e => e.IDCIDADE);
            modelBuilder.Entity<TRIBISS>().HasRequired(e => e.TIPOMOVIMENTOTRIBUTACAOSERVICO).WithMany(e => e.TRIBISS).HasForeignKey(e => e.IDTRIBSERVICO);
            // A USUARIO may belong to a SETOR through IDSETOR, independent of that SETOR's
            // CODUSUARIOLIDER link.
            modelBuilder.Entity<USUARIO>().HasOptional(e => e.SETOR).WithMany(e => e.USUARIO).HasForeignKey(e => e.IDSETOR);
            modelBuilder.Entity<USUARIOLOGADO>().HasOptional(e => e.EMPRESA).WithMany(e => e.USUARIOLOGADO).HasForeignKey(e => e.IDEMP);
            modelBuilder.Entity<USUARIOLOGADO>().HasOptional(e => e.USUARIO).WithMany(e => e.USUARIOLOGADO).HasForeignKey(e => e.CODUSUARIO);
            // The parts of a USUARIOPERMISSAO key that are configured as links are required, so
            // the USUARIO and the PERMISSAO must both exist.
            modelBuilder.Entity<USUARIOPERMISSAO>().HasRequired(e => e.USUARIO).WithMany(e => e.USUARIOPERMISSAO).HasForeignKey(e => e.CODUSUARIO);
            modelBuilder.Entity<USUARIOPERMISSAO>().HasRequired(e => e.PERMISSAO).WithMany(e => e.USUARIOPERMISSAO).HasForeignKey(e => e.IDPERMISSAO);
            modelBuilder.Entity<VELOCIDADEPRODUCAO>().HasOptional(e => e.PRODSUBCATEGORIA).WithMany(e => e.VELOCIDADEPRODUCAO).HasForeignKey(e => e.IDSUBCATEGORIA);
            modelBuilder.Entity<VENDEDOR>().HasOptional(e => e.VENDEDORCARGO).WithMany(e => e.VENDEDORs).HasForeignKey(e => e.IDVENCARGO);
            // VENDEDOR may be tied to a USUARIO through CODUSUARIO and to an EMPRESA through
            // IDEMPPADRAO; both are optional.
            modelBuilder.Entity<VENDEDOR>().HasOptional(e => e.USUARIO).WithMany(e => e.VENDEDOR).HasForeignKey(e => e.CODUSUARIO);
            modelBuilder.Entity<VENDEDOR>().HasOptional(e => e.EMPRESA).WithMany(e => e.VENDEDOR).HasForeignKey(e => e.IDEMPPADRAO);
            // VISITA and VISITAAGENDA may each point at a CLIENTE, a CLIENTEALVO, both or neither,
            // all through optional columns.
            modelBuilder.Entity<VISITA>().HasOptional(e => e.CLIENTE).WithMany(e => e.VISITA).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<VISITA>().HasOptional(e => e.CLIENTEALVO).WithMany(e => e.VISITA).HasForeignKey(e => e.IDCLIENTEALVO);
            modelBuilder.Entity<VISITA>().HasOptional(e => e.USUARIO).WithMany(e => e.VISITA).HasForeignKey(e => e.CODUSUARIO);
            modelBuilder.Entity<VISITA>().HasOptional(e => e.VENDEDOR).WithMany(e => e.VISITA).HasForeignKey(e => e.IDVEN);
            // A VISITA may point at a VISITAAGENDA through IDAGENDAVISITA, and it is then listed
            // back in that agenda's VISITA collection.
            modelBuilder.Entity<VISITA>().HasOptional(e => e.VISITAAGENDA).WithMany(e => e.VISITA).HasForeignKey(e => e.IDAGENDAVISITA);
            modelBuilder.Entity<VISITA>().HasOptional(e => e.VISITATIPO).WithMany(e => e.VISITA).HasForeignKey(e => e.IDTIPOVISITA);
            modelBuilder.Entity<VISITA>().HasOptional(e => e.VISITATIPORESUMO).WithMany(e => e.VISITA).HasForeignKey(e => e.IDTIPORESUMO);
            modelBuilder.Entity<VISITAAGENDA>().HasOptional(e => e.CLIENTE).WithMany(e => e.VISITAAGENDA).HasForeignKey(e => e.IDCLIENTE);
            modelBuilder.Entity<VISITAAGENDA>().HasOptional(e => e.CLIENTEALVO).WithMany(e => e.VISITAAGENDA).HasForeignKey(e => e.IDCLIENTEALVO);
            modelBuilder.Entity<VISITAAGENDA>().HasOptional(e => e.USUARIO).WithMany(e => e.VISITAAGENDA).HasForeignKey(e => e.CODUSUARIOCRIACAO);
            modelBuilder.Entity<VISITAAGENDA>().HasOptional(e => e.VENDEDOR).WithMany(e => e.VISITAAGENDA).HasForeignKey(e => e.IDVEN);
            modelBuilder.Entity<VISITAAGENDA>().HasOptional(e => e.VISITATIPO).WithMany(e => e.VISITAAGENDA).HasForeignKey(e => e.IDTIPOVISITA);
            // UFEMITENTE and IDTIPOWEBSERVICE are both key parts and required links, so a
            // WEBSERVICENFE row needs an existing ESTADO SIGLA and an existing WEBSERVICENFETIPO.
            modelBuilder.Entity<WEBSERVICENFE>().HasRequired(e => e.ESTADO).WithMany(e => e.WEBSERVICENFE).HasForeignKey(e => e.UFEMITENTE);
            modelBuilder.Entity<WEBSERVICENFE>().HasRequired(e => e.WEBSERVICENFETIPO).WithMany(e => e.WEBSERVICENFE).HasForeignKey(e => e.IDTIPOWEBSERVICE);
            // ZNTEstoque may reference an EDICAO and a PRODUTO; the product column is IDPRD, not
            // IDPROD.
            modelBuilder.Entity<ZNTEstoque>().HasOptional(e => e.EDICAO).WithMany(e => e.ZNTEstoque).HasForeignKey(e => e.IDEDICAO);
            modelBuilder.Entity<ZNTEstoque>().HasOptional(e => e.PRODUTO).WithMany(e => e.ZNTEstoque).HasForeignKey(e => e.IDPRD);
            // ZZRelNConformidade refers to RELCONFORMIDADETIPO through its Tipo column.
            // ZZRelNConformidadeTipo has no relationship configured here.
            modelBuilder.Entity<ZZRelNConformidade>().HasOptional(e => e.RELCONFORMIDADETIPO).WithMany(e => e.ZZRelNConformidade).HasForeignKey(e => e.Tipo);
        }
    }
}
