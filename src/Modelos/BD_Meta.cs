/*
 * Holds one target as four non-nullable properties, so an unset DATAMETA reads DateTime.MinValue
 * and the numbers read 0.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Monthly sales target.
    /// </summary>
    public class BD_Meta
    {
        public int IDMETA { get; set; }
        public DateTime DATAMETA { get; set; }
        public int DIAUTEIS { get; set; }
        public decimal VALORPATRONAL { get; set; }
    }
}
