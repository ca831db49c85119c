/*
 * Describes a production status identified by the string CODSTATUSPROD and gathers the order items
 * carrying it; ATIVO is a nullable byte, not a bool.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PEDITEMSTATUSPROD
    {
        /// <summary>
        /// Starts empty so items can be added without a null check.
        /// </summary>
        public PEDITEMSTATUSPROD()
        {
            this.PEDIDOITEM = new HashSet<PEDIDOITEM>();
        }
    
        public string CODSTATUSPROD { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<byte> ATIVO { get; set; }
        public string DESCRICAOAUX { get; set; }
    
        public virtual ICollection<PEDIDOITEM> PEDIDOITEM { get; set; }
    }
}
