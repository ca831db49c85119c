/*
 * A plain holder of an IDLIBERARDESIGN key and its DESCRICAO.
 */
namespace CamadaDados.Modelos
{
    public class BD_LiberarDesign
    {
        public int IDLIBERARDESIGN { get; set; }
        public string DESCRICAO { get; set; }
    }
}
