/*
 * Plain row with an integer IDLOG, text fields and an optional DATA. IDORIGEM is a string here,
 * unlike the Nullable<int> IDORIGEM on LIBERACAO.
 */
using System;

namespace CamadaDados
{
    public partial class LOGFOCO
    {
        public int IDLOG { get; set; }
        public string DESCRICAO { get; set; }
        public string CAMINHO { get; set; }
        public string FORMULARIO { get; set; }
        public Nullable<DateTime> DATA { get; set; }
        public string USUARIO { get; set; }
        public string IDORIGEM { get; set; }
        public string DESCORIGEM { get; set; }
    }
}
