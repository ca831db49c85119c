/*
 * Row tying an IDPED and its NUMEROPED to an optional IDVIN, with creation data and a nullable
 * ISLIBERADOFATURAR flag.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_PedFaturarJunto
    {
        public Int32? IDVIN { get; set; }
        public int IDPED { get; set; }
        public string NUMEROPED { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public string CODUSUARIO { get; set; }
        public bool? ISLIBERADOFATURAR { get; set; }
    }
}
