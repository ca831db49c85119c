/*
 * Pairs an IDNOTA with an IDDUP; both are plain ints, so an unset one reads 0.
 */
namespace CamadaDados.Modelos
{
    public class BD_NotaDuplicataRelac
    {
        public int IDNOTA { get; set; }
        public int IDDUP { get; set; }
    }
}
