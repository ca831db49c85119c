/*
 * Pairs an IDCTRCEMITIDO with an IDDUP; both are plain ints that read 0 when unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_CTRCEmitidoDuplicataRelac
    {
        public int IDCTRCEMITIDO { get; set; }
        public int IDDUP { get; set; }
    }
}
