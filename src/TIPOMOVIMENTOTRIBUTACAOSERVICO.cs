/*
 * Maps a service tax setup, with its code and description, to its CSRF, IRRF and ISS rows. The
 * constructor starts all three collections empty. TRIB_IRRF reads every TRIBIRRF row and does not
 * filter by this id.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPOMOVIMENTOTRIBUTACAOSERVICO
    {
        public TIPOMOVIMENTOTRIBUTACAOSERVICO()
        {
            this.TRIBCSRF = new HashSet<TRIBCSRF>();
            this.TRIBIRRF = new HashSet<TRIBIRRF>();
            this.TRIBISS = new HashSet<TRIBISS>();
        }
    
        public int IDTRIBSERVICO { get; set; }
        public string CODTRIBSERVICO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<TRIBCSRF> TRIBCSRF { get; set; }
        public virtual ICollection<TRIBIRRF> TRIBIRRF { get; set; }
        public virtual ICollection<TRIBISS> TRIBISS { get; set; }
    }
}
