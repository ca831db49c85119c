/*
 * Plain row recording a MOTIVO text with DATA, USUARIO, an optional IDORIGEM and CODPERMISSAO. It
 * has no navigation properties, so nothing here links it to other entities.
 */
using System;

namespace CamadaDados
{
    public partial class LIBERACAO
    {
        public int IDLIBERACAO { get; set; }
        public Nullable<int> IDORIGEM { get; set; }
        public string DESCRORIGEM { get; set; }
        public string MOTIVO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public string USUARIO { get; set; }
        public Nullable<int> CODPERMISSAO { get; set; }
    }
}
