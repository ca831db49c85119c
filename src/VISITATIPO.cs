/*
 * Represents a VISITATIPO row with an id, DESCRICAO and a nullable ATIVO. Its VISITA and
 * VISITAAGENDA collections are created empty by the constructor.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class VISITATIPO
    {
        public VISITATIPO()
        {
            this.VISITA = new HashSet<VISITA>();
            this.VISITAAGENDA = new HashSet<VISITAAGENDA>();
        }
    
        public int IDTIPOVISITA { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// A nullable ATIVO has three states, and `ATIVO == true` counts null as inactive.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
    
        public virtual ICollection<VISITA> VISITA { get; set; }
        public virtual ICollection<VISITAAGENDA> VISITAAGENDA { get; set; }
    }
}
