/*
 * Link row between an EDICAO and a TINTA, identified by the IDEDICAO and IDTINTA pair, with an
 * optional IDNIVELGASTO that reaches TINTANIVELGASTO.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class EDICOESTINTA
    {
        public int IDEDICAO { get; set; }
        public int IDTINTA { get; set; }
        public Nullable<int> IDNIVELGASTO { get; set; }
    
        public virtual EDICAO EDICAO { get; set; }
        public virtual TINTA TINTA { get; set; }
        public virtual TINTANIVELGASTO TINTANIVELGASTO { get; set; }
    }
}
