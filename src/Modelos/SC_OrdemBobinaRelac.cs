/*
 * Links an order entry, identified by IDORDEM and IDORDEMLANC, to a product, an edition and IDBOB,
 * with an optional weight.
 */
namespace CamadaDados.Modelos
{
    public class SC_OrdemBobinaRelac
    {
        public int IDORDEM { get; set; }
        public int IDORDEMLANC { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int IDBOB { get; set; }
        public decimal? PESO { get; set; }
    }
}
