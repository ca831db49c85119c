/*
 * Maps a link, within one company, from an origin movement type to a destination movement type.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPOMOVIMENTORELAC
    {
        public int IDEMP { get; set; }
        public int IDTIPOMOVORIG { get; set; }
        public int IDTIPOMOVDEST { get; set; }
    
        public virtual EMPRESA EMPRESA { get; set; }
    }
}
