/*
 * Plain data holder keyed by a string CODUND, with a description.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdUnd
    {
        public string CODUND { get; set; }

        public string DESCRICAO { get; set; }
    }
}
