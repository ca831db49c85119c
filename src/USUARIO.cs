/*
 * Represents a USUARIO record: scalar columns, one SETOR reference and fifteen collections of
 * related records. The constructor fills every collection with an empty HashSet, so a newly built
 * instance can be enumerated or added to without null checks. The properties stay settable, so
 * that guarantee holds only until something assigns null. Key columns and reference properties are
 * independent auto-properties, and none of them updates another.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class USUARIO
    {
        /// <summary>
        /// A HashSet keeps an item once by the element type's Equals and GetHashCode, so adding the
        /// same instance twice leaves one entry.
        /// </summary>
        public USUARIO()
        {
            this.CLIENTE = new HashSet<CLIENTE>();
            this.PEDIDO = new HashSet<PEDIDO>();
            this.SETORLIDER = new HashSet<SETOR>();
            this.USUARIOLOGADO = new HashSet<USUARIOLOGADO>();
            this.VENDEDOR = new HashSet<VENDEDOR>();
            this.USUARIOPERMISSAO = new HashSet<USUARIOPERMISSAO>();
            this.PEDFATURARJUNTO = new HashSet<PEDFATURARJUNTO>();
            this.VISITA = new HashSet<VISITA>();
            this.VISITAAGENDA = new HashSet<VISITAAGENDA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.NOTA = new HashSet<NOTA>();
            this.NOTACOMPRA = new HashSet<NOTACOMPRA>();
            // NOTACOMPRA1 gets its own set, separate from NOTACOMPRA. They are two independent
            // collections of the same type, and adding to one leaves the other unchanged.
            this.NOTACOMPRA1 = new HashSet<NOTACOMPRA>();
            this.CTRCEMITIDO = new HashSet<CTRCEMITIDO>();
            this.CREDITO = new HashSet<CREDITO>();
        }
    
        public string CODUSUARIO { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// ATIVO is a plain bool here, so it starts as false on a new instance. ISMODOLEVE behaves
        /// the same way.
        /// </summary>
        public bool ATIVO { get; set; }
        public string SENHA { get; set; }
        public string EMAIL { get; set; }
        public string RAMAL { get; set; }
        public string VERSAOEXE { get; set; }
        public string VERSAOBCK { get; set; }
        /// <summary>
        /// Assigning IDSETOR does not change the SETOR reference, and assigning SETOR does not
        /// change IDSETOR. Keep both consistent when editing.
        /// </summary>
        public Nullable<int> IDSETOR { get; set; }
        public Nullable<int> CORFOCO { get; set; }
        public bool ISMODOLEVE { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTE { get; set; }
        public virtual ICollection<PEDIDO> PEDIDO { get; set; }
        /// <summary>
        /// SETORLIDER is a collection of SETOR distinct from the single SETOR reference below. The
        /// two express separate relations to the same type.
        /// </summary>
        public virtual ICollection<SETOR> SETORLIDER { get; set; }
        public virtual SETOR SETOR { get; set; }
        public virtual ICollection<USUARIOLOGADO> USUARIOLOGADO { get; set; }
        public virtual ICollection<VENDEDOR> VENDEDOR { get; set; }
        public virtual ICollection<USUARIOPERMISSAO> USUARIOPERMISSAO { get; set; }
        public virtual ICollection<PEDFATURARJUNTO> PEDFATURARJUNTO { get; set; }
        public virtual ICollection<VISITA> VISITA { get; set; }
        public virtual ICollection<VISITAAGENDA> VISITAAGENDA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<NOTACOMPRA> NOTACOMPRA { get; set; }
        public virtual ICollection<NOTACOMPRA> NOTACOMPRA1 { get; set; }
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO { get; set; }
        public virtual ICollection<CREDITO> CREDITO { get; set; }
    }
}
