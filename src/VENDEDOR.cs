/*
 * Represents a VENDEDOR row with scalar columns, three single references (VENDEDORCARGO, USUARIO,
 * EMPRESA) and nine collections. The constructor creates each collection as an empty HashSet, so
 * it can be enumerated or filled straight away. The id and code columns are held apart from the
 * reference properties, and assigning one does not change the other.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class VENDEDOR
    {
        public VENDEDOR()
        {
            this.CLIENTEs = new HashSet<CLIENTE>();
            this.PEDIDOes = new HashSet<PEDIDO>();
            this.CLIENTEALVO = new HashSet<CLIENTEALVO>();
            this.BAIRROPORDIA = new HashSet<BAIRROPORDIA>();
            this.VISITA = new HashSet<VISITA>();
            this.VISITAAGENDA = new HashSet<VISITAAGENDA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.NOTA = new HashSet<NOTA>();
            this.METAVENDEDOR = new HashSet<METAVENDEDOR>();
        }
    
        public int IDVEN { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// Lifted arithmetic gives null when either operand is null. For example, COMISSAO1 2.5
        /// plus a null COMISSAO2 is null; use GetValueOrDefault if a missing value should count as
        /// 0.
        /// </summary>
        public Nullable<decimal> COMISSAO1 { get; set; }
        public Nullable<int> IDVENCARGO { get; set; }
        /// <summary>
        /// ATIVO is a nullable short rather than a bool as on USUARIO, so tests compare against a
        /// number and must decide how null counts. For example, `ATIVO == 1` is false when ATIVO is
        /// null.
        /// </summary>
        public Nullable<short> ATIVO { get; set; }
        public Nullable<decimal> COMISSAO2 { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<int> IDLOJA { get; set; }
        public Nullable<int> IDEMPPADRAO { get; set; }
    
        /// <summary>
        /// The plural names CLIENTEs and PEDIDOes sit beside singular names such as VISITA. Refer
        /// to each exactly as declared.
        /// </summary>
        public virtual ICollection<CLIENTE> CLIENTEs { get; set; }
        public virtual ICollection<PEDIDO> PEDIDOes { get; set; }
        public virtual VENDEDORCARGO VENDEDORCARGO { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual ICollection<CLIENTEALVO> CLIENTEALVO { get; set; }
        public virtual ICollection<BAIRROPORDIA> BAIRROPORDIA { get; set; }
        public virtual ICollection<VISITA> VISITA { get; set; }
        public virtual ICollection<VISITAAGENDA> VISITAAGENDA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual ICollection<METAVENDEDOR> METAVENDEDOR { get; set; }
    }
}
