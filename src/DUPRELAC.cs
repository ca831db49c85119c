namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Relação entre duplicatas: a de origem (IDDUPORIGEM) e a de destino (IDDUPDESTINO).
    /// </summary>
    public partial class DUPRELAC
    {
        public int IDDUPORIGEM { get; set; }
        public int IDDUPDESTINO { get; set; }
    }
}
