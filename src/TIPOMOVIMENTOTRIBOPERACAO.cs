/*
 * Maps a tax operation id with its TRIBICMSALIQ rows. TRIB_ICMS chooses the ICMS rate through this
 * id.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPOMOVIMENTOTRIBOPERACAO
    {
        public TIPOMOVIMENTOTRIBOPERACAO()
        {
            this.TRIBICMSALIQ = new HashSet<TRIBICMSALIQ>();
        }
    
        public int IDTRIBOPERACAO { get; set; }
    
        public virtual ICollection<TRIBICMSALIQ> TRIBICMSALIQ { get; set; }
    }
}
