/*
 * Pairs an IDEMP with a LOCALXML string, as a plain data holder with no logic.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmpresaLocalXml
    {
        public int IDEMP { get; set; }
        public string LOCALXML { get; set; }
    }
}
