/*
 * Lookup row of IDTIPOBAIRRO and DESCRICAO; ENDERECOes starts as an empty HashSet, so it is never
 * null after construction.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class ENDTIPOBAIRRO
    {
        public ENDTIPOBAIRRO()
        {
            this.ENDERECOes = new HashSet<ENDERECO>();
        }
    
        public int IDTIPOBAIRRO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<ENDERECO> ENDERECOes { get; set; }
    }
}
