/*
 * Pairs an IDTIPO value, such as the one on BD_Tempos, with its description text.
 */
namespace CamadaDados.Modelos
{
    public class BD_TemposTipo
    {
        public int IDTIPO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
