/*
 * Holds one CLIENTE record: an int IDCLIENTE, many optional scalar fields, single references to
 * related objects, and twenty collections that the constructor creates empty. The properties are
 * plain auto-properties, so setting an id such as IDVEN, IDTRA or IDCARRO does not change the
 * VENDEDOR, TRANSPORTADORA or CARRO reference, nor the reverse. This class keeps no link between
 * them, and being partial, it may gain members from other declarations.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CLIENTE
    {
        public CLIENTE()
        {
            // Every collection gets an empty HashSet, so a new CLIENTE can be enumerated or
            // extended without null checks. A HashSet ignores an element equal to one it holds, so
            // adding the same PEDIDO twice leaves one entry.
            this.CLIENTE1 = new HashSet<CLIENTE>();
            this.REGIAOPRECOes = new HashSet<REGIAOPRECO>();
            this.CLIENTECONTATOes = new HashSet<CLIENTECONTATO>();
            this.ENDERECOes = new HashSet<ENDERECO>();
            this.PEDIDOes = new HashSet<PEDIDO>();
            this.DUPLICATACOMPRA = new HashSet<DUPLICATACOMPRA>();
            this.VISITA = new HashSet<VISITA>();
            this.VISITAAGENDA = new HashSet<VISITAAGENDA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.DUPLICATAINAD = new HashSet<DUPLICATAINAD>();
            this.NOTA = new HashSet<NOTA>();
            this.EMPRESAORIG = new HashSet<EMPRESA>();
            this.TRANSPORTADORA2 = new HashSet<TRANSPORTADORA>();
            this.NOTACOMPRA = new HashSet<NOTACOMPRA>();
            this.DUPLICATA = new HashSet<DUPLICATA>();
            this.CTRC = new HashSet<CTRC>();
            this.CTRCEMITIDO = new HashSet<CTRCEMITIDO>();
            // CTRCEMITIDO, CTRCEMITIDO1 and CTRCEMITIDO2 are three separate sets of the same type,
            // and an object added to one is not added to the others.
            this.CTRCEMITIDO1 = new HashSet<CTRCEMITIDO>();
            this.CTRCEMITIDO2 = new HashSet<CTRCEMITIDO>();
            this.CREDITO = new HashSet<CREDITO>();
        }
    
        /// <summary>
        /// IDCLIENTE is an int here but a string in CLIENTEALVO, so comparing the two needs a
        /// conversion.
        /// </summary>
        public int IDCLIENTE { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string NOME { get; set; }
        public string CNPJCPF { get; set; }
        public string INSCRESTADUAL { get; set; }
        public Nullable<int> IDTIPOCADASTRO { get; set; }
        public Nullable<int> IDCLIENTEMASTER { get; set; }
        public string EMAILXML { get; set; }
        public Nullable<short> ISENDENTREGADIFERENTE { get; set; }
        public string INFOENTREGA { get; set; }
        public Nullable<int> IDCLIENTETIPO { get; set; }
        /// <summary>
        /// ATIVO, LIMITECREDITO and the other nullable bools have three states. Code that treats
        /// null as false or true must do so explicitly, for example with ?? false.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<bool> LIMITECREDITO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public string MOTIVOBLOQUEIO { get; set; }
        public Nullable<int> IDARQUIVO { get; set; }
        public Nullable<short> DIASEMANA { get; set; }
        public Nullable<int> IDPERIODICIDADE { get; set; }
        public string INSCRMUNICIPAL { get; set; }
        public string CODIGOSUFRAMA { get; set; }
        public string PESSOAFISOUJUR { get; set; }
        public Nullable<bool> ISOPTANTEPELOSIMPLES { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public Nullable<int> IDTIPOPRAZO { get; set; }
        public Nullable<int> IDSEGMENTO { get; set; }
        public Nullable<int> IDCONDPAG { get; set; }
        public Nullable<int> IDVEN { get; set; }
        /// <summary>
        /// CIFFOB and the other nullable shorts accept null or any value from -32768 to 32767.
        /// Nothing here limits them to a set of codes.
        /// </summary>
        public Nullable<short> CIFFOB { get; set; }
        public Nullable<int> IDTRA { get; set; }
        public Nullable<int> IDTRAREDESPACHO { get; set; }
        public Nullable<int> IDCARRO { get; set; }
        public Nullable<bool> ISDESCISS { get; set; }
        public Nullable<bool> ISCONTRIBUINTE { get; set; }
        public string MOTIVOSEMROTA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public Nullable<bool> ISREPOSICAOESTOQUE { get; set; }
        public string CLIENTETABELA { get; set; }
        public Nullable<bool> ISCADASTRADOSUFRAMA { get; set; }
        public Nullable<System.DateTime> VALIDADESUFRAMA { get; set; }
        public Nullable<short> TIPOUTILIZACAO { get; set; }
        public Nullable<decimal> LATITUDE { get; set; }
        public Nullable<decimal> LONGITUDE { get; set; }
        public string FACEBOOK { get; set; }
        public string TWITTER { get; set; }
        public string INSTAGRAM { get; set; }
        public string INFOFATURAMENTO { get; set; }
        public Nullable<bool> TEMCARTAIPI { get; set; }
        public Nullable<int> IDEMPPADRAO { get; set; }
        public Nullable<int> IDRAMOATIVIDADE { get; set; }
        /// <summary>
        /// IDCLIENTEALVO is a string, matching the string IDCLIENTE in CLIENTEALVO, which this
        /// class also references through the CLIENTEALVO property.
        /// </summary>
        public string IDCLIENTEALVO { get; set; }
    
        /// <summary>
        /// CLIENTE1 holds CLIENTE objects and CLIENTE2 holds a single CLIENTE, so the type refers
        /// to itself. Code that walks these links recursively must guard against cycles, since
        /// nothing here stops an object from reaching itself.
        /// </summary>
        public virtual ICollection<CLIENTE> CLIENTE1 { get; set; }
        public virtual CLIENTE CLIENTE2 { get; set; }
        public virtual CLIENTESEGMENTO CLIENTESEGMENTO { get; set; }
        public virtual CLIENTETIPO CLIENTETIPO { get; set; }
        public virtual CLIENTETIPOCADASTRO CLIENTETIPOCADASTRO { get; set; }
        public virtual TIPOPRAZOENTREGA TIPOPRAZOENTREGA { get; set; }
        /// <summary>
        /// Two TRANSPORTADORA references sit beside IDTRA and IDTRAREDESPACHO. Which id goes with
        /// which reference is not set in this class, so check the mapping before relying on either.
        /// </summary>
        public virtual TRANSPORTADORA TRANSPORTADORA { get; set; }
        public virtual TRANSPORTADORA TRANSPORTADORA1 { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual ICollection<CLIENTECONTATO> CLIENTECONTATOes { get; set; }
        public virtual ICollection<ENDERECO> ENDERECOes { get; set; }
        public virtual ICollection<PEDIDO> PEDIDOes { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual CARRO CARRO { get; set; }
        public virtual CONDPAGAMENTO CONDPAGAMENTO { get; set; }
        public virtual ICollection<DUPLICATACOMPRA> DUPLICATACOMPRA { get; set; }
        public virtual PERIODICIDADE PERIODICIDADE { get; set; }
        public virtual ICollection<VISITA> VISITA { get; set; }
        public virtual ICollection<VISITAAGENDA> VISITAAGENDA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<DUPLICATAINAD> DUPLICATAINAD { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        /// <summary>
        /// EMPRESAORIG is a collection of EMPRESA objects, while EMPRESAPADRAO below is a single
        /// EMPRESA. The two are independent, and IDEMPPADRAO is not kept in step with either here.
        /// </summary>
        public virtual ICollection<EMPRESA> EMPRESAORIG { get; set; }
        public virtual ICollection<TRANSPORTADORA> TRANSPORTADORA2 { get; set; }
        public virtual ICollection<NOTACOMPRA> NOTACOMPRA { get; set; }
        public virtual ICollection<DUPLICATA> DUPLICATA { get; set; }
        public virtual EMPRESA EMPRESAPADRAO { get; set; }
        public virtual ICollection<CTRC> CTRC { get; set; }
        public virtual CLIENTERAMOATIVIDADE CLIENTERAMOATIVIDADE { get; set; }
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO { get; set; }
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO1 { get; set; }
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO2 { get; set; }
        public virtual ICollection<CREDITO> CREDITO { get; set; }
        public virtual CLIENTEALVO CLIENTEALVO { get; set; }
        public virtual ICollection<REGIAOPRECO> REGIAOPRECOes { get; set; }
    }
}
