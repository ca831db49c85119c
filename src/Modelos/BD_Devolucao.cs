/*
 * Plain data holder for one row keyed by IDEMP and IDDEV; the nullable members may stay unset, and
 * no property computes anything.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Devolucao
    {
        public int IDEMP { get; set; }
        public int IDDEV { get; set; }
        public int? IDNOTA { get; set; }
        public string HISTORICO { get; set; }
        public string CODUSUARIO { get; set; }
        public DateTime? DATA { get; set; }
        public byte? IDSTATUSDEV { get; set; }
    }
}
