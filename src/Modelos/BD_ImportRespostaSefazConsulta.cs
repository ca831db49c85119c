/*
 * Holds IDEMP, IDTIPOORIGEM and NSU with a non-nullable DATACONSULTA that reads DateTime.MinValue
 * when unset.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_ImportRespostaSefazConsulta
    {
        public int IDEMP { get; set; }
        public int IDTIPOORIGEM { get; set; }
        public string NSU { get; set; }
        public DateTime DATACONSULTA { get; set; }
    }
}
