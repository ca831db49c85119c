/*
 * Pairs an int IDTipo with its name string NMTipo, with no logic.
 */
namespace CamadaDados
{
    public class ZZRelNConformidadeTipo
    {
        public int IDTipo { get; set; }
        public string NMTipo { get; set; }
    }
}
