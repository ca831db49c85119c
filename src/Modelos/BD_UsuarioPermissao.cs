/*
 * Plain data holder that ties an IDEMP, IDPERMISSAO and CODUSUARIO to the INICIO_PERMISSAO and
 * FIM_PERMISSAO dates, either of which may be null.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_UsuarioPermissao
    {
        #region[Atributos]
        public int IDEMP { get; set; }
        public int IDPERMISSAO { get; set; }
        public string CODUSUARIO { get; set; }
        public DateTime? INICIO_PERMISSAO { get; set; }
        public DateTime? FIM_PERMISSAO { get; set; }
        #endregion
    }
}
