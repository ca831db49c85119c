/*
 * Holds one USUARIOPERMISSAO row linking IDEMP, CODUSUARIO and IDPERMISSAO, with an optional start
 * and end DateTime.
 */
using System;

namespace CamadaDados
{
    public partial class USUARIOPERMISSAO
    {
        public int IDEMP { get; set; }
        public string CODUSUARIO { get; set; }
        /// <summary>
        /// A lifted comparison such as `INICIO_PERMISSAO &lt;= now` is false when INICIO_PERMISSAO
        /// is null.
        /// </summary>
        public Nullable<System.DateTime> INICIO_PERMISSAO { get; set; }
        public Nullable<System.DateTime> FIM_PERMISSAO { get; set; }
        public int IDPERMISSAO { get; set; }
    
        public virtual USUARIO USUARIO { get; set; }
        public virtual PERMISSAO PERMISSAO { get; set; }
    }
}
