/*
 * Maps a delivery term type with a description and an optional active flag, plus the customers,
 * orders and quotes that use it.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPOPRAZOENTREGA
    {
        public TIPOPRAZOENTREGA()
        {
            // Each collection starts empty, so a new instance exposes no null set.
            this.CLIENTEs = new HashSet<CLIENTE>();
            this.PEDIDOes = new HashSet<PEDIDO>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
        }
    
        public int IDTIPOPRAZO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTEs { get; set; }
        public virtual ICollection<PEDIDO> PEDIDOes { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
    }
}
