/*
 * Lookup entity whose int key is named CONFIRMADO, matching the nullable CONFIRMADO column on
 * INVENTARIOAPURACAO. Its INVENTARIOAPURACAO collection starts empty.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class INVENTARIOAPURACAOSTATUS
    {
        public INVENTARIOAPURACAOSTATUS()
        {
            this.INVENTARIOAPURACAO = new HashSet<INVENTARIOAPURACAO>();
        }

        public int CONFIRMADO { get; set; }
        public string DESCRICAO { get; set; }

        public virtual ICollection<INVENTARIOAPURACAO> INVENTARIOAPURACAO { get; set; }
    }
}
