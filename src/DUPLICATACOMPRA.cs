/*
 * Minimal duplicata record that holds only its id, an optional client and an optional CTRCEMITIDO,
 * each with a reference property.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class DUPLICATACOMPRA
    {
        public int IDDUP { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public Nullable<int> IDCTRCEMITIDO { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual CTRCEMITIDO CTRCEMITIDO { get; set; }
    }
}
