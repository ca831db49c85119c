/*
 * Plain data holder pairing an integer IDTIPO with a description string.
 */
namespace CamadaDados.Modelos
{
    public class BD_OperadorTipo
    {
        public int IDTIPO { get; set; }

        public string DESCRICAO { get; set; }
    }
}
