/*
 * Lookup row of IDPAPELTOMADOR and DESCRICAO. Its CTRCEMITIDO collection mirrors
 * CTRCEMITIDO.IDPAPELTOMADOR and starts as an empty set.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class CTRCTOMADORPAPEL
    {
        public CTRCTOMADORPAPEL()
        {
            this.CTRCEMITIDO = new HashSet<CTRCEMITIDO>();
        }
    
        public int IDPAPELTOMADOR { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<CTRCEMITIDO> CTRCEMITIDO { get; set; }
    }
}
