/*
 * Partial status class keyed in form by a string code. Its constructor gives each of its five
 * collections an empty HashSet, so all five are non-null on a new instance.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class STATUSMOV
    {
        public STATUSMOV()
        {
            // Because each set is a HashSet, adding the same instance twice keeps one entry.
            this.CTRCEMITIDO = new HashSet<CTRCEMITIDO>();
            this.NOTA = new HashSet<NOTA>();
            this.NOTACOMPRA = new HashSet<NOTACOMPRA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.PEDIDO = new HashSet<PEDIDO>();
        }
    
        public string CODSTATUSMOV { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// ATIVO, RELCONTABIL and RELCANCELADO are nullable, so any of them can be left unset.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<byte> RELCONTABIL { get; set; }
        public Nullable<int> RELCANCELADO { get; set; }
    
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO { get; set; }
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<NOTACOMPRA> NOTACOMPRA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<PEDIDO> PEDIDO { get; set; }
    }
}
