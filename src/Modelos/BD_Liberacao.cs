/*
 * Plain BD_Liberacao row, which RL_Liberacao wraps and forwards. It has no initializers, so a new
 * instance holds 0 and nulls.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_Liberacao
    {
        public int IDLIBERACAO { get; set; }
        public Nullable<int> IDORIGEM { get; set; }
        public string DESCORIGEM { get; set; }
        public string MOTIVO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<int> IDPERMISSAO { get; set; }
    }
}
