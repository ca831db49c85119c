/*
 * Partial class holding IDMOV, a text, a user string and a non-nullable Data that reads
 * DateTime.MinValue when unset.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class SaidasAvulsas
    {
        public int IDMOV { get; set; }
        public string HISTORICO { get; set; }
        public string Usuario { get; set; }
        public System.DateTime Data { get; set; }
    }
}
