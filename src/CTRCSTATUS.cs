/*
 * Lookup row with DESCRICAO and a non-nullable ISCANCELADO flag. Its CTRC collection mirrors
 * CTRC.IDSTATUSCTRC and starts as an empty HashSet.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class CTRCSTATUS
    {
        public CTRCSTATUS()
        {
            this.CTRC = new HashSet<CTRC>();
        }
    
        public int IDSTATUSCTRC { get; set; }
        public string DESCRICAO { get; set; }
        public bool ISCANCELADO { get; set; }
    
        public virtual ICollection<CTRC> CTRC { get; set; }
    }
}
