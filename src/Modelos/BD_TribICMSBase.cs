using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Flags that choose which amounts go into the ICMS base.
    /// </summary>
    public class BD_TribICMSBase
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
    }
}
