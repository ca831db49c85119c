/*
 * Plain data holder with NUMEROMAC, CODUSUARIO and USUARIOWINDOWS strings and a nullable
 * IDEMPRESA.
 */
namespace CamadaDados.Modelos
{
    public class BD_UsuarioLogado
    {
        #region[Atributos]
        public string NUMEROMAC { get; set; }
        public string CODUSUARIO { get; set; }
        public string USUARIOWINDOWS { get; set; }
        public int? IDEMPRESA { get; set; }
        #endregion
    }
}
