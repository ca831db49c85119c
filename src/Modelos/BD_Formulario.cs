/*
 * Plain data holder: a required IDFORM, a NOMEFORM string, and nullable IDPERMISSAO and IDMODULO.
 */
namespace CamadaDados.Modelos
{
    public class BD_Formulario
    {
        #region[Atributos]
        public int IDFORM { get; set; }
        public string NOMEFORM { get; set; }
        public int? IDPERMISSAO { get; set; }
        public int? IDMODULO { get; set; }
        #endregion
    }
}
