/*
 * Holds three non-nullable decimal rates, ALIQPISRF, ALIQCOFINSRF and ALIQCSLLRF. These sit with
 * an IDTRIBSERVICO, an ISOPTANTEPELOSIMPLESCLIENTE flag and a TIPOMOVIMENTOTRIBUTACAOSERVICO
 * reference.
 */
namespace CamadaDados
{
    public class TRIBCSRF
    {
        public int IDCSRF { get; set; }
        public int IDTRIBSERVICO { get; set; }
        public bool ISOPTANTEPELOSIMPLESCLIENTE { get; set; }
        public decimal ALIQPISRF { get; set; }
        public decimal ALIQCOFINSRF { get; set; }
        public decimal ALIQCSLLRF { get; set; }

        public virtual TIPOMOVIMENTOTRIBUTACAOSERVICO TIPOMOVIMENTOTRIBUTACAOSERVICO { get; set; }
    }
}
