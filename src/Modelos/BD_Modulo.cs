/*
 * Plain data holder that pairs an integer IDMODULO with its NOMEMODULO text.
 */
namespace CamadaDados.Modelos
{
    public class BD_Modulo
    {
        #region[Atributos]
        public int IDMODULO { get; set; }
        public string NOMEMODULO { get; set; }
        #endregion
    }
}
