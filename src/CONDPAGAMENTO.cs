/*
 * Holds one CONDPAGAMENTO record: its scalar fields plus seven collections of the records that
 * refer to it. The CONDPAGAMENTOPRAZO collection is the counterpart of
 * CONDPAGAMENTOPRAZO.CONDPAGAMENTO, and the CTRCEMITIDO collection matches
 * CTRCEMITIDO.CONDPAGAMENTO.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CONDPAGAMENTO
    {
        /// <summary>
        /// Seeds every collection with an empty HashSet, so a new instance can take Add calls or be
        /// enumerated straight away without a null check.
        /// </summary>
        public CONDPAGAMENTO()
        {
            this.CLIENTE = new HashSet<CLIENTE>();
            this.CONDPAGAMENTOPRAZO = new HashSet<CONDPAGAMENTOPRAZO>();
            this.PEDIDO = new HashSet<PEDIDO>();
            this.EMPRESA = new HashSet<EMPRESA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.NOTA = new HashSet<NOTA>();
            this.CTRCEMITIDO = new HashSet<CTRCEMITIDO>();
        }
    
        public int IDCONDPAG { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<short> PLANOCOMPRA { get; set; }
        public Nullable<short> PLANOVENDA { get; set; }
        public Nullable<int> NUMPARCELAS { get; set; }
        public Nullable<short> FORMAPAGAMENTO { get; set; }
        /// <summary>
        /// Non-nullable bool, so a freshly constructed instance starts with false here, unlike the
        /// nullable short fields above, which start with no value.
        /// </summary>
        public bool ISAPRAZOENTREGA { get; set; }
    
        /// <summary>
        /// A HashSet started by the constructor stores an object reference once. Adding the same
        /// CLIENTE instance twice leaves one entry unless CLIENTE overrides equality.
        /// </summary>
        public virtual ICollection<CLIENTE> CLIENTE { get; set; }
        public virtual ICollection<CONDPAGAMENTOPRAZO> CONDPAGAMENTOPRAZO { get; set; }
        public virtual ICollection<PEDIDO> PEDIDO { get; set; }
        public virtual ICollection<EMPRESA> EMPRESA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO { get; set; }
    }
}
