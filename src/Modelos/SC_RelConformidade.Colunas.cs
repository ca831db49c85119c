/*
 * Stores the properties of SC_RelConformidade as auto-properties; IDCLIENTE is a nullable int,
 * IDCLIENTEALVO is a string, and DATA and HORARIO are separate nullable DateTimes.
 */
using System;

namespace CamadaDados.Modelos
{
    public partial class SC_RelConformidade
    {
        public int IDRELCONFORMIDADE { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public string IDCLIENTEALVO { get; set; }
        public string CODUSUARIO { get; set; }
        public string RESUMO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public Nullable<System.DateTime> HORARIO { get; set; }
        public Nullable<int> IDTIPO { get; set; }
    }
}
