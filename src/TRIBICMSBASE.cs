/*
 * Holds six nullable bool flags, ISCONTRIBUINTE through ENTRADESCONTO, for an optional IDEMP. It
 * also has a non-nullable ATIVO flag and an optional FIMVIGENCIA date.
 */
using System;

namespace CamadaDados
{
    public partial class TRIBICMSBASE
    {
        public int IDICMSBASE { get; set; }
        public int? IDEMP { get; set; }
        public bool? ISCONTRIBUINTE { get; set; }
        public bool? ISFIMREVENDA { get; set; }
        public bool? ENTRAIPI { get; set; }
        public bool? ENTRAFRETE { get; set; }
        public bool? ENTRACLICHE { get; set; }
        public bool? ENTRADESCONTO { get; set; }
        public bool ATIVO { get; set; }
        public DateTime? FIMVIGENCIA { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
    }
}
