/*
 * A plain holder that pairs an IDENDTIPO key with its DESCRICAO text.
 */
namespace CamadaDados.Modelos
{
    public class BD_EndTipo
    {
        public int IDENDTIPO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
