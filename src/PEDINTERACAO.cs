/*
 * Stores one history entry for an order, with text, date, user code and a short TIPO; IDPED is
 * nullable, so an entry can exist without an order.
 */
namespace CamadaDados
{
    using System;
    
    public partial class PEDINTERACAO
    {
        public Nullable<int> IDPED { get; set; }
        public int IDPEDINTERACAO { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<short> TIPO { get; set; }
    
        public virtual PEDIDO PEDIDO { get; set; }
    }
}
