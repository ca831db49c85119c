/*
 * Holds IDCONDPAG and NSEQCONDPAG integers, a decimal PERCPAGAMENTO and an integer PRAZO, all
 * non-nullable.
 */
namespace CamadaDados.Modelos
{
    public class BD_CondPagamentoPrazo
    {
        public int IDCONDPAG { get; set; }
        public int NSEQCONDPAG { get; set; }
        public decimal PERCPAGAMENTO { get; set; }
        public int PRAZO { get; set; }
    }
}
