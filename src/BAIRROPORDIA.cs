/*
 * Holds an IDBAIRRO with optional DIASEMANA and IDVEN values, plus references to a VENDEDOR and a
 * BAIRRO object.
 */
namespace CamadaDados
{
    using System;
    
    public partial class BAIRROPORDIA
    {
        public int IDBAIRRO { get; set; }
        public Nullable<int> DIASEMANA { get; set; }
        public Nullable<int> IDVEN { get; set; }
    
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual BAIRRO BAIRRO { get; set; }
    }
}
