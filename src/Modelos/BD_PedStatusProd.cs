/*
 * Plain data holder with an integer id, DESCRICAO text and a nullable byte ATIVO.
 */
namespace CamadaDados.Modelos
{
    public class BD_PedStatusProd
    {
        public int IDSTATUSPROD { get; set; }
        public string DESCRICAO { get; set; }
        public byte? ATIVO { get; set; }
    }
}
