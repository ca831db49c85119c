/*
 * Holds a CLIENTEALVO record whose IDCLIENTE is a string, with fields such as RUA, CIDADE, UF and
 * CEP kept as plain strings rather than references. It references one CLIENTESEGMENTO,
 * CLIENTETIPO, ESTADO and VENDEDOR, and holds four collections that the constructor creates empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CLIENTEALVO
    {
        public CLIENTEALVO()
        {
            // All four sets start empty, so a new object can be enumerated or added to without a
            // null check.
            this.VISITA = new HashSet<VISITA>();
            this.VISITAAGENDA = new HashSet<VISITAAGENDA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.CLIENTE = new HashSet<CLIENTE>();
        }
    
        /// <summary>
        /// This id is a string, so comparing it with CLIENTE.IDCLIENTE (an int) needs a conversion,
        /// while CLIENTE.IDCLIENTEALVO is also a string and compares directly.
        /// </summary>
        public string IDCLIENTE { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string NOME { get; set; }
        public string CNPJCPF { get; set; }
        public string INSCRESTADUAL { get; set; }
        public string RUA { get; set; }
        public string NUMERO { get; set; }
        public string COMPLEMENTO { get; set; }
        /// <summary>
        /// BAIRRO and CIDADE here are strings, not the BAIRRO and CIDADE classes, so no object link
        /// is kept.
        /// </summary>
        public string BAIRRO { get; set; }
        public string CIDADE { get; set; }
        public string UF { get; set; }
        public string CEP { get; set; }
        public string TELEFONE1 { get; set; }
        public string TELEFONE2 { get; set; }
        public string CELULAR { get; set; }
        public string EMAIL { get; set; }
        public string CONTATO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        public string INSCRMUNICIPAL { get; set; }
        public string PAIS { get; set; }
        public string CAIXAPOSTAL { get; set; }
        public Nullable<int> IDORIGEM { get; set; }
        public string VENDEDORVELHO { get; set; }
        public string ORIGEM { get; set; }
        public string CODMUNICIPIO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public string PESSOAFISOUJUR { get; set; }
        public string USUARIOCRIACAO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<short> DIASEMANA { get; set; }
        /// <summary>
        /// IDPERIODICIDADE is a nullable short here but a nullable int in CLIENTE. Copying from
        /// CLIENTE into this class needs an explicit cast, and values outside the short range do
        /// not fit.
        /// </summary>
        public Nullable<short> IDPERIODICIDADE { get; set; }
        public string MOTIVOSEMROTA { get; set; }
        public Nullable<int> IDCLIENTETIPO { get; set; }
        public Nullable<bool> ISOPTANTEPELOSIMPLES { get; set; }
        public Nullable<bool> ISDESCISS { get; set; }
        public Nullable<bool> ISCONTRIBUINTE { get; set; }
        public string CODIGOSUFRAMA { get; set; }
        public Nullable<bool> ISCADASTRADOSUFRAMA { get; set; }
        public Nullable<System.DateTime> VALIDADESUFRAMA { get; set; }
        public Nullable<int> IDSEGMENTO { get; set; }
        public Nullable<short> TIPOUTILIZACAO { get; set; }
    
        public virtual CLIENTESEGMENTO CLIENTESEGMENTO { get; set; }
        public virtual CLIENTETIPO CLIENTETIPO { get; set; }
        public virtual ESTADO ESTADO { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual ICollection<VISITA> VISITA { get; set; }
        public virtual ICollection<VISITAAGENDA> VISITAAGENDA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<CLIENTE> CLIENTE { get; set; }
    }
}
