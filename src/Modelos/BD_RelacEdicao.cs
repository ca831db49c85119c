/*
 * Plain data holder pairing two integers, IDEDICAOORIGEM and IDEDICAODESTINO, neither nullable.
 */
namespace CamadaDados.Modelos
{
    public class BD_RelacEdicao
    {
        public int IDEDICAOORIGEM { get; set; }

        public int IDEDICAODESTINO { get; set; }
    }
}
