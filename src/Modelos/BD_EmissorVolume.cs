/*
 * Holds a nullable count and two nullable weights, pesoL and pesoB, for one IDMOV.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorVolume
    {

        public int? qVol { get; set; }

        public decimal? pesoL { get; set; }

        public decimal? pesoB { get; set; }

        public int IDMOV { get; set; }
    }
}
