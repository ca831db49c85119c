/*
 * Partial status class with an integer id, a description and a collection of ORDEMPRODUCAO.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class SEPARACAOCLICHESTATUS
    {
        public SEPARACAOCLICHESTATUS()
        {
            // An empty HashSet lets callers add items without a null check.
            this.ORDEMPRODUCAO = new HashSet<ORDEMPRODUCAO>();
        }
    
        public int IDSTATUSSEPCLICHE { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<ORDEMPRODUCAO> ORDEMPRODUCAO { get; set; }
    }
}
