/*
 * Combines a BD_Empresa and a BD_Formulario and exposes their ids and names as flat read-only
 * properties that read through to them on each access.
 */
namespace CamadaDados.Modelos
{
    public class RL_Formulario
    {
        private BD_Empresa bD_Empresa;
        private BD_Formulario bD_Formulario;

        /// <summary>
        /// When the field is null the getter returns a new instance without storing it, so each
        /// read gets a fresh object, writes made to it are lost, and IDEMP or NOMEEMPRESA give a
        /// freshly constructed instance's values.
        /// </summary>
        public BD_Empresa BD_Empresa { get { return bD_Empresa ?? new BD_Empresa(); } set => bD_Empresa = value; }
        public int IDEMP { get { return BD_Empresa.IDEMP; } }
        public string NOMEEMPRESA { get { return BD_Empresa.NOME; } }

        public BD_Formulario BD_Formulario { get { return bD_Formulario ?? new BD_Formulario(); } set => bD_Formulario = value; }

        public int IDFORM { get { return BD_Formulario.IDFORM; } }
        public string NOMEFORM { get { return BD_Formulario.NOMEFORM; } }
        public int? IDPERMISSAO { get { return BD_Formulario.IDPERMISSAO; } }
        public int? IDMODULO { get { return BD_Formulario.IDMODULO; } }
    }
}
