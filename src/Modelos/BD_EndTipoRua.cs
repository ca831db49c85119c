/*
 * A plain holder that pairs an IDTIPORUA key with its DESCRICAO text.
 */
namespace CamadaDados.Modelos
{
    public class BD_EndTipoRua
    {
        public int IDTIPORUA { get; set; }
        public string DESCRICAO { get; set; }
    }
}
