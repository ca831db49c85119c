/*
 * Holds a non-nullable DATA and IDVEN with optional KMINICIO and KMFIM readings.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_VisitaResumo
    {
        public DateTime DATA { get; set; }
        public decimal? KMINICIO { get; set; }
        public decimal? KMFIM { get; set; }
        public int IDVEN { get; set; }
    }
}
