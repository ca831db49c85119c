/*
 * Holds an XML string with IDEMP, IDTIPOORIGEM, NSU and DESCSCHEMA; both dates are nullable, so
 * unset ones read null.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_ImportRespostaSefaz
    {
        public int IDEMP { get; set; }
        public int IDTIPOORIGEM { get; set; }
        public string NSU { get; set; }
        public string DESCSCHEMA { get; set; }
        public string XML { get; set; }
        public DateTime? DATASEFAZ { get; set; }
        public DateTime? DATACRIACAO { get; set; }
    }
}
