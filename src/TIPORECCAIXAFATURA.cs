/*
 * Maps a receipt type's flags (deferred payment, uses tax) to an optional cash register id.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPORECCAIXAFATURA
    {
        public bool ISAPRAZO { get; set; }
        public bool USATRIBUTO { get; set; }
        public int IDTIPOREC { get; set; }
        public Nullable<int> IDCAIXA { get; set; }
    }
}
