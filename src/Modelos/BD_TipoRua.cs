/*
 * Plain data holder that pairs an integer IDTIPORUA with its DESCRICAO text.
 */
namespace CamadaDados.Modelos
{
    public class BD_TipoRua
    {
        #region[Atributos]
        public int IDTIPORUA { get; set; }
        public string DESCRICAO { get; set; }
        #endregion
    }
}
