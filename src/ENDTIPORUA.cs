/*
 * Lookup row of IDTIPORUA and DESCRICAO; ENDERECOes starts as an empty HashSet, so it is never
 * null after construction.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class ENDTIPORUA
    {
        public ENDTIPORUA()
        {
            this.ENDERECOes = new HashSet<ENDERECO>();
        }
    
        public int IDTIPORUA { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<ENDERECO> ENDERECOes { get; set; }
    }
}
