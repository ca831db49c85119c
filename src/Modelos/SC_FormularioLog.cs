/*
 * Holds a single NOMEFORMULARIOLOG string and nothing else.
 */
namespace CamadaDados.Modelos
{
    public class SC_FormularioLog
    {
        public string NOMEFORMULARIOLOG { get; set; }
    }
}
