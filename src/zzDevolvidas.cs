/*
 * Holds one ZZDevolvidas row with a required IDEMP, IDDEV and Data, optional CODCOLIGADA, IDMOV,
 * HISTORICO, Usuario and DataCompetencia, and CONFIRMADO.
 */
using System;

namespace CamadaDados
{
    public partial class ZZDevolvidas
    {
        public int IDEMP { get; set; }
        public Nullable<int> CODCOLIGADA { get; set; }
        public Nullable<int> IDMOV { get; set; }
        public string HISTORICO { get; set; }
        public System.DateTime Data { get; set; }
        public string Usuario { get; set; }
        /// <summary>
        /// CONFIRMADO here is a nullable byte, unlike the short used on ZZDevolvidasItem.
        /// Comparisons must use a number, and they are false for null.
        /// </summary>
        public Nullable<byte> CONFIRMADO { get; set; }
        public int IDDEV { get; set; }
        public Nullable<System.DateTime> DataCompetencia { get; set; }
    }
}
