/*
 * Plain record of four non-nullable decimal quantities per IDPROD and IDEDICAO. Nothing here
 * relates them to one another, and each defaults to 0.
 */
namespace CamadaDados.Modelos
{
    public class BD_EstoqueDisponivel
    {
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public decimal QUANTPEDIDO { get; set; }
        public decimal QUANTAEMBARCAR { get; set; }
        public decimal QUANTDISPONIVEL { get; set; }
        public decimal QUANTDISPONIVELREAL { get; set; }
    }
}
