/*
 * One OBSERVACAO text tied by IDDESEMPENHO to a DESEMPENHOPRODUCAO, whose constructor gives it an
 * empty collection of these.
 */
namespace CamadaDados
{
    public partial class DESEMPENHOPRODUCAOOBS
    {
        public int IDDESEMPENHOOBS { get; set; }
        public int IDDESEMPENHO { get; set; }
        public string OBSERVACAO { get; set; }
    
        public virtual DESEMPENHOPRODUCAO DESEMPENHOPRODUCAO { get; set; }
    }
}
