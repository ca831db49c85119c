/*
 * Collection-status lookup row whose id matches the IDSTATUSCOBRANCA column of duplicatas; no
 * navigation property joins them.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class DUPSTATUSCOBRANCA
    {
        public int IDSTATUSCOBRANCA { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
    }
}
