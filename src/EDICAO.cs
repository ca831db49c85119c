/*
 * Entity class for an edition. It holds a description, a free-text TINTAS column, a creation date,
 * flags, an optional CYRELSTATUS reference and collections of the records that use the edition.
 * EDICAODESTINO and EDICAOORIGEM both hold EDICAO rows, so editions link to each other in two
 * directions.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class EDICAO
    {
        /// <summary>
        /// Starts every collection, including both edition-to-edition lists, as an empty HashSet,
        /// so related records can be added to a new edition without null checks.
        /// </summary>
        public EDICAO()
        {
            this.CLIENTEPRODEDICAO = new HashSet<CLIENTEPRODEDICAO>();
            this.EMPRESAPERCFATURA = new HashSet<EMPRESAPERCFATURA>();
            this.ESTOQUEMINIMO = new HashSet<ESTOQUEMINIMO>();
            this.NOTAITEM = new HashSet<NOTAITEM>();
            this.ORCAMENTOITEM = new HashSet<ORCAMENTOITEM>();
            this.ORDEMBOBINARELAC = new HashSet<ORDEMBOBINARELAC>();
            this.PEDIDOITEM = new HashSet<PEDIDOITEM>();
            this.ZNTEstoque = new HashSet<ZNTEstoque>();
            this.EDICOESTINTA = new HashSet<EDICOESTINTA>();
            this.EDICAODESTINO = new HashSet<EDICAO>();
            this.EDICAOORIGEM = new HashSet<EDICAO>();
        }
    
        public int IDEDICAO { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// TINTAS is a plain string, kept apart from the structured EDICOESTINTA links to TINTA
        /// rows.
        /// </summary>
        public string TINTAS { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        /// <summary>
        /// Optional id paired with the CYRELSTATUS reference below; QUANTCYREL is a separate
        /// optional integer.
        /// </summary>
        public Nullable<int> IDSTATUSCYREL { get; set; }
        public Nullable<int> QUANTCYREL { get; set; }
        public Nullable<int> CODARQUIVO { get; set; }
        public Nullable<bool> ISLOGO { get; set; }
    
        public virtual CYRELSTATUS CYRELSTATUS { get; set; }
        public virtual ICollection<CLIENTEPRODEDICAO> CLIENTEPRODEDICAO { get; set; }
        public virtual ICollection<EMPRESAPERCFATURA> EMPRESAPERCFATURA { get; set; }
        public virtual ICollection<ESTOQUEMINIMO> ESTOQUEMINIMO { get; set; }
        public virtual ICollection<NOTAITEM> NOTAITEM { get; set; }
        public virtual ICollection<ORCAMENTOITEM> ORCAMENTOITEM { get; set; }
        public virtual ICollection<ORDEMBOBINARELAC> ORDEMBOBINARELAC { get; set; }
        public virtual ICollection<PEDIDOITEM> PEDIDOITEM { get; set; }
        public virtual ICollection<ZNTEstoque> ZNTEstoque { get; set; }
        public virtual ICollection<EDICOESTINTA> EDICOESTINTA { get; set; }
        public virtual ICollection<EDICAO> EDICAODESTINO { get; set; }
        public virtual ICollection<EDICAO> EDICAOORIGEM { get; set; }
    }
}
