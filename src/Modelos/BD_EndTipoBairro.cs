/*
 * A plain holder that pairs an IDTIPOBAIRRO key with its DESCRICAO text.
 */
namespace CamadaDados.Modelos
{
    public class BD_EndTipoBairro
    {
        public int IDTIPOBAIRRO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
