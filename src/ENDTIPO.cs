/*
 * Lookup row of an id and DESCRICAO; the constructor sets ENDERECOes to an empty HashSet so
 * addresses can be added at once.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class ENDTIPO
    {
        public ENDTIPO()
        {
            this.ENDERECOes = new HashSet<ENDERECO>();
        }
    
        public int IDENDTIPO { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<ENDERECO> ENDERECOes { get; set; }
    }
}
