/*
 * Holds one ZZDevolvidasItem row whose ids, QUANTIDADE and CONFIRMADO are all required, with only
 * IDPRD nullable and CLICHE possibly null.
 */
using System;

namespace CamadaDados
{
    public partial class ZZDevolvidasItem
    {
        public int IDEMP { get; set; }
        public int CODCOLIGADA { get; set; }
        public int IDMOV { get; set; }
        public int IDMOVItem { get; set; }
        public Nullable<int> IDPRD { get; set; }
        public string CLICHE { get; set; }
        public decimal QUANTIDADE { get; set; }
        /// <summary>
        /// CONFIRMADO is a non-nullable short, so a new instance starts at 0.
        /// </summary>
        public short CONFIRMADO { get; set; }
    }
}
