/*
 * Holds a required LARGURA together with optional PESOMEDIO and PESOMAXIMO values.
 */
namespace CamadaDados.Modelos
{
    public class BD_BobPesoMedio
    {

        public decimal LARGURA { get; set; }
        public decimal? PESOMEDIO { get; set; }

        public decimal? PESOMAXIMO { get; set; }

    }
}
