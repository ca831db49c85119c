/*
 * Holds one USUARIOLOGADO row: string columns, a nullable IDEMP, and EMPRESA and USUARIO
 * references, each set independently.
 */
using System;

namespace CamadaDados
{
    public partial class USUARIOLOGADO
    {
        public string IDPROCESSADOR { get; set; }
        public string CODUSUARIO { get; set; }
        public string USUARIOWINDOWS { get; set; }
        public Nullable<int> IDEMP { get; set; }
    
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual USUARIO USUARIO { get; set; }
    }
}
