/*
 * Stores a QUANTIDADEESTOQUEMINIMO decimal for one IDPROD and IDEDICAO pair; unset, it reads 0.
 */
namespace CamadaDados.Modelos
{
    public class BD_EstoqueMinimo
    {
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public decimal QUANTIDADEESTOQUEMINIMO { get; set; }
    }
}
