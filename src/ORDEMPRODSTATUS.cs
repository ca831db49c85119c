/*
 * Lookup of production order statuses, with an id, a description and the orders whose
 * IDSTATUSORDEM refers here, held in a set that starts empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public class ORDEMPRODSTATUS
    {
        public ORDEMPRODSTATUS()
        {
            this.ORDEMPRODUCAO = new HashSet<ORDEMPRODUCAO>();
        }
    
        public int IDSTATUSORDEM { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<ORDEMPRODUCAO> ORDEMPRODUCAO { get; set; }
    }
}
