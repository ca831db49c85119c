/*
 * Maps a production time type with its description, planned time as text and optional active flag,
 * plus the records of that type.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TEMPOPRODUCAOTIPO
    {
        public TEMPOPRODUCAOTIPO()
        {
            // Starts the collection empty, not null.
            this.TEMPOPRODUCAO = new HashSet<TEMPOPRODUCAO>();
        }
    
        public int IDTEMPOPRODTIPO { get; set; }
        public string DESCRICAO { get; set; }
        public string TEMPOPREVISTO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
    
        public virtual ICollection<TEMPOPRODUCAO> TEMPOPRODUCAO { get; set; }
    }
}
