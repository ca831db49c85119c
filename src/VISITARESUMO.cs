/*
 * Holds one row with a required DATA and IDVEN. Because KMINICIO and KMFIM are nullable, `KMFIM -
 * KMINICIO` is null if either is missing.
 */
using System;

namespace CamadaDados
{
    public partial class VISITARESUMO
    {
        public System.DateTime DATA { get; set; }
        public Nullable<decimal> KMINICIO { get; set; }
        public Nullable<decimal> KMFIM { get; set; }
        public int IDVEN { get; set; }
    }
}
