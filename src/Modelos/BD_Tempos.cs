/*
 * Holds one timing record: its own id, an IDMOVTEMPOS link to a movement, a short type code, an
 * optional timestamp and a user name.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Tempos
    {
        public int IDTEMPOS { get; set; }
        public int IDMOVTEMPOS { get; set; }
        public short IDTIPO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public string USUARIO { get; set; }
    }
}
