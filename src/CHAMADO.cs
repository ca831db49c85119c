/*
 * Holds a CHAMADO record made only of scalar fields, with no references to other objects.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CHAMADO
    {
        public int IDCHAMADO { get; set; }
        public string MOTIVO { get; set; }
        public Nullable<int> IDAREAOPERACAO { get; set; }
        public Nullable<int> IDSTATUSCHAMADO { get; set; }
        public Nullable<int> IDPRIORIDADE { get; set; }
        public string CODATENDENTE { get; set; }
        /// <summary>
        /// Both dates are nullable, so DATACONCLUSAO can stay null while DATACRIACAO is set.
        /// Nothing here enforces their order.
        /// </summary>
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATACONCLUSAO { get; set; }
        public Nullable<short> AVALIACAO { get; set; }
        public string COMENTARIO { get; set; }
        public string TAGS { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
    }
}
