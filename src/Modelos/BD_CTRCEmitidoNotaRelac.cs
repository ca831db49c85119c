/*
 * Relates an IDCTRCEMITIDO to a nullable IDNOTA and a NOTACHAVEACESSO string, plus its own
 * IDCTRCEMTIDONOTARELAC.
 */
namespace CamadaDados.Modelos
{
    public class BD_CTRCEmitidoNotaRelac
    {
        public int IDCTRCEMTIDONOTARELAC { get; set; }
        public int IDCTRCEMITIDO { get; set; }
        public int? IDNOTA { get; set; }
        public string NOTACHAVEACESSO { get; set; }
    }
}
