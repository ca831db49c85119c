/*
 * Holds a non-nullable ALIQISS rate for an IDTRIBSERVICO and IDCIDADE pair. It has references to
 * the CIDADE and the TIPOMOVIMENTOTRIBUTACAOSERVICO.
 */
namespace CamadaDados
{
    public partial class TRIBISS
    {
        public int IDTRIBSERVICO { get; set; }
        public int IDCIDADE { get; set; }
        public decimal ALIQISS { get; set; }

        public virtual CIDADE CIDADE { get; set; }
        public virtual TIPOMOVIMENTOTRIBUTACAOSERVICO TIPOMOVIMENTOTRIBUTACAOSERVICO { get; set; }
    }
}
