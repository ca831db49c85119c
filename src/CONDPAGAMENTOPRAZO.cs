/*
 * Pairs IDCONDPAG and NSEQCONDPAG with a decimal PERCPAGAMENTO and an int PRAZO, and points back
 * to the CONDPAGAMENTO type, which holds a collection of these.
 */
namespace CamadaDados
{
    public partial class CONDPAGAMENTOPRAZO
    {
        public int IDCONDPAG { get; set; }
        public int NSEQCONDPAG { get; set; }
        public decimal PERCPAGAMENTO { get; set; }
        public int PRAZO { get; set; }
    
        public virtual CONDPAGAMENTO CONDPAGAMENTO { get; set; }
    }
}
