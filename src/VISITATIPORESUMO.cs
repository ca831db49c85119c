/*
 * Represents a VISITATIPORESUMO row: an id, DESCRICAO, a nullable ATIVO, and a VISITA collection
 * the constructor creates empty.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class VISITATIPORESUMO
    {
        public VISITATIPORESUMO()
        {
            this.VISITA = new HashSet<VISITA>();
        }
    
        public int IDTIPORESUMO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
    
        public virtual ICollection<VISITA> VISITA { get; set; }
    }
}
