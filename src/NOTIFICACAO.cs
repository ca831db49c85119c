/*
 * Stores a notification with its text, the creating user code, the target user code, an ISCHAMADO
 * flag and three optional timestamps.
 */
namespace CamadaDados
{
    using System;
    
    public class NOTIFICACAO
    {
        public int IDNOT { get; set; }
        public string DESCRICAO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public string CODUSUARIONOT { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATANOT { get; set; }
        /// <summary>
        /// DATAVISUALIZACAO is nullable, so a notification can exist with no viewing time recorded.
        /// </summary>
        public Nullable<System.DateTime> DATAVISUALIZACAO { get; set; }
        public Nullable<bool> ISCHAMADO { get; set; }
    }
}
