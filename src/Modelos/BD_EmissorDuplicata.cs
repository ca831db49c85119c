/*
 * Carries one row with an nDup string, a nullable date and amount, a nullable IDMOV and an IDDUP
 * key, with no logic.
 */
using System;
using System.Web;

namespace CamadaDados.Modelos
{
    public class BD_EmissorDuplicata
    {
        public string nDup { get; set; }
        public DateTime? dVenc { get; set; }
        public decimal? vDup { get; set; }
        public int? IDMOV { get; set; }
        public int IDDUP { get; set; }
    }
}
