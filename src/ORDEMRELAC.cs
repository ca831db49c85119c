/*
 * Ties IDPED and NSEQITEM to a production order through IDORDEM.
 */
namespace CamadaDados
{
    public class ORDEMRELAC
    {
        public int IDPED { get; set; }
        public int NSEQITEM { get; set; }
        public int IDORDEM { get; set; }
    
        public virtual ORDEMPRODUCAO ORDEMPRODUCAO { get; set; }
    }
}
