/*
 * Repeats BD_CTRCEmitidoNotaRelac's four properties and adds NUMERONOTA text; neither type can be
 * assigned to the other.
 */
namespace CamadaDados.Modelos
{
    public class SC_CTRCEmitidoNotaRelac
    {
        public string NUMERONOTA { get; set; }

        public int IDCTRCEMTIDONOTARELAC { get; set; }
        public int IDCTRCEMITIDO { get; set; }
        public int? IDNOTA { get; set; }
        public string NOTACHAVEACESSO { get; set; }
    }
}
