/*
 * Gives a DESCRICAO text for an IDTIPOORIGEM value.
 */
namespace CamadaDados.Modelos
{
    public class BD_ImportRespostaSefazTipoOrigem
    {
        public int IDTIPOORIGEM { get; set; }
        public string DESCRICAO { get; set; }
    }
}
