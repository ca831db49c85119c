/*
 * Holds an IDRAMOATIVIDADE and a DESCRICAO with collections of CLIENTE and
 * CTRCEMITIDOTRIBUTACAOCFOP objects.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class CLIENTERAMOATIVIDADE
    {
        public CLIENTERAMOATIVIDADE()
        {
            // Both sets start empty, so a new object never exposes a null collection until a
            // setter replaces one.
            this.CLIENTE = new HashSet<CLIENTE>();
            this.CTRCEMITIDOTRIBUTACAOCFOP = new HashSet<CTRCEMITIDOTRIBUTACAOCFOP>();
        }
    
        public int IDRAMOATIVIDADE { get; set; }
        public string DESCRICAO { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTE { get; set; }
        public virtual ICollection<CTRCEMITIDOTRIBUTACAOCFOP> CTRCEMITIDOTRIBUTACAOCFOP { get; set; }
    }
}
