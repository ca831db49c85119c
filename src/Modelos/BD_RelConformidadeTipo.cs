/*
 * Plain data holder that pairs an integer IDTIPO with its DESCTIPO text.
 */
namespace CamadaDados.Modelos
{
    public class BD_RelConformidadeTipo
    {
        #region[Atributos]
        public int IDTIPO { get; set; }
        public string DESCTIPO { get; set; }
        #endregion
    }
}
