/*
 * Partial class holding one reservation row's integer references and a MOVIMENTO string, plus a
 * PRODUTO navigation; other partial parts can add members.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class RESERVADEBOBINA
    {
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int IDBOB { get; set; }
        public int IDMOV { get; set; }
        public int IDITEM { get; set; }
        public int IDEMP { get; set; }
        public string MOVIMENTO { get; set; }
    
        /// <summary>
        /// PRODUTO is virtual, so a derived type can override how it is obtained.
        /// </summary>
        public virtual PRODUTO PRODUTO { get; set; }
    }
}
