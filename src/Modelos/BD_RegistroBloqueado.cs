/*
 * Plain data holder: integer IDORIGEM, DESCORIGEM text and a CODUSUARIO string.
 */
namespace CamadaDados.Modelos
{
    public class BD_RegistroBloqueado
    {
        public int IDORIGEM { get; set; }

        public string DESCORIGEM { get; set; }

        public string CODUSUARIO { get; set; }
    }
}
