/*
 * Flat record linking CODUSUARIO, IDEMP and IDPERMISSAO. INICIO_PERMISSAO and FIM_PERMISSAO are
 * nullable, and nothing here checks that one precedes the other.
 */
using System;


namespace CamadaDados.Modelos
{
    public class SC_UsuarioPermissao
    {
        public string DESCPERMISSAO { get; set; }
        public string LOCALPERMISSAO { get; set; }
        public int IDEMP { get; set; }
        public int IDPERMISSAO { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<System.DateTime> INICIO_PERMISSAO { get; set; }
        public Nullable<System.DateTime> FIM_PERMISSAO { get; set; }
    }
}
