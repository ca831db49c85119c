/*
 * Carries two plain bool flags, both false on a new instance.
 */
namespace CamadaDados
{
    public class TRIBISSRF
    {
        public bool EMITENTEISOPTANTEPELOSIMPLES { get; set; }
        public bool ISSRETIDO { get; set; }
    }
}
