/*
 * Lookup row shared by two types: both CTRC and CTRCEMITIDO carry IDTIPOTOMADOR, so the
 * constructor starts one empty collection for each.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class CTRCTOMADORTIPO
    {
        public CTRCTOMADORTIPO()
        {
            this.CTRC = new HashSet<CTRC>();
            this.CTRCEMITIDO = new HashSet<CTRCEMITIDO>();
        }
    
        public int IDTIPOTOMADOR { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<CTRC> CTRC { get; set; }
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO { get; set; }
    }
}
