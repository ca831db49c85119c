/*
 * Pairs a PEDIDO key with an IDVIN value and records the user code and the time the pair was
 * created.
 */
namespace CamadaDados
{
    using System;
    
    public class PEDFATURARJUNTO
    {
        public int IDPED { get; set; }
        public int IDVIN { get; set; }
        /// <summary>
        /// DATACRIACAO is nullable, so a pair can exist with no creation time recorded.
        /// </summary>
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public string CODUSUARIO { get; set; }
    
        public virtual PEDIDO PEDIDO { get; set; }
        public virtual USUARIO USUARIO { get; set; }
    }
}
