/*
 * Entity with IDFORM and NOMEFORM plus optional IDPERMISSAO and IDMODULO keys, each paired with a
 * navigation that may be null.
 */
using System;

namespace CamadaDados
{
    public partial class FORMULARIO
    {
        public int IDFORM { get; set; }
        public string NOMEFORM { get; set; }
        public Nullable<int> IDPERMISSAO { get; set; }
        public Nullable<int> IDMODULO { get; set; }

        public virtual MODULO MODULO { get; set; }
        public virtual PERMISSAO PERMISSAO { get; set; }
    }
}
