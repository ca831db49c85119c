/*
 * Lookup row with an id and a description, plus the ENDERECO records that refer to it, held in a
 * set that starts empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public class PAIS
    {
        public PAIS()
        {
            this.ENDERECO = new HashSet<ENDERECO>();
        }
    
        public int IDPAIS { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<ENDERECO> ENDERECO { get; set; }
    }
}
