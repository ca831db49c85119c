/*
 * Maps a CSTAT code onto a transmission status through IDSTATUSTRANSMISSAO, with its own
 * description and contingency flag.
 */
namespace CamadaDados
{
    public class NOTASTATUSTRANSMISSAOCSTAT
    {
        public int CSTAT { get; set; }
        public int IDSTATUSTRANSMISSAO { get; set; }
        public string DESCRICAO { get; set; }
        public bool ISCONTINGENCIA { get; set; }
    
        public virtual NOTASTATUSTRANSMISSAO NOTASTATUSTRANSMISSAO { get; set; }
    }
}
