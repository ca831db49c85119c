/*
 * Holds a non-nullable ALIQIRRF rate for an IDTRIBSERVICO, with its TIPOMOVIMENTOTRIBUTACAOSERVICO
 * reference.
 */
namespace CamadaDados
{
    public class TRIBIRRF
    {
        public int IDIRRF { get; set; }
        public int IDTRIBSERVICO { get; set; }
        public decimal ALIQIRRF { get; set; }

        public virtual TIPOMOVIMENTOTRIBUTACAOSERVICO TIPOMOVIMENTOTRIBUTACAOSERVICO { get; set; }
    }
}
