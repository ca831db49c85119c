/*
 * Holds a CENTROCUSTO record with a nullable ATIVO flag and collections of PRODUTO and
 * LINHAPRODUTIVA objects.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CENTROCUSTO
    {
        public CENTROCUSTO()
        {
            // Both sets start empty, so a new object never exposes a null collection until a
            // setter assigns one.
            this.PRODUTO = new HashSet<PRODUTO>();
            this.LINHAPRODUTIVA = new HashSet<LINHAPRODUTIVA>();
        }
    
        public int IDCENTROCUSTO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
    
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<LINHAPRODUTIVA> LINHAPRODUTIVA { get; set; }
    }
}
