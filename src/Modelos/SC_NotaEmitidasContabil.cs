/*
 * Empty class with only a parameterless constructor and no data.
 */
namespace CamadaDados.Modelos
{
 public class SC_NotaEmitidasContabil
    {


        public SC_NotaEmitidasContabil()
        {

        }
    }
}
