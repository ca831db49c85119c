/*
 * Plain data holder that pairs an integer IDVENCARGO with its DESCRICAO text.
 */
namespace CamadaDados.Modelos
{
    public class BD_VendedorCargo
    {
        #region[Atributos]
        public int IDVENCARGO { get; set; }
        public string DESCRICAO { get; set; }
        #endregion
    }
}
