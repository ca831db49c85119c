/*
 * A lookup row with a short key and a description. Its collection lists the NATUREZAFINANCEIRA
 * records that reference this row and starts empty, not null.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public class NATUREZAFINANCEIRAMOVIMENTO
    {
        public NATUREZAFINANCEIRAMOVIMENTO()
        {
            this.NATUREZAFINANCEIRA = new HashSet<NATUREZAFINANCEIRA>();
        }
    
        public short MOVIMENTONATFIN { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<NATUREZAFINANCEIRA> NATUREZAFINANCEIRA { get; set; }
    }
}
