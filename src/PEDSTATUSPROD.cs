/*
 * Describes an order production status with an int IDSTATUSPROD and nullable byte ATIVO, and
 * collects the PEDIDO rows using it in a set that starts empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PEDSTATUSPROD
    {
        public PEDSTATUSPROD()
        {
            this.PEDIDO = new HashSet<PEDIDO>();
        }
    
        public int IDSTATUSPROD { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<byte> ATIVO { get; set; }
    
        public virtual ICollection<PEDIDO> PEDIDO { get; set; }
    }
}
