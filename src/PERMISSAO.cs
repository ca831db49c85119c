/*
 * Describes a permission with description and LOCAL text, and links it to user assignments and
 * forms through two sets that start empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class PERMISSAO
    {
        public PERMISSAO()
        {
            this.USUARIOPERMISSAO = new HashSet<USUARIOPERMISSAO>();
            this.FORMULARIO = new HashSet<FORMULARIO>();
        }
    
        public int IDPERMISSAO { get; set; }
        public string DESCRICAO { get; set; }
        public string LOCAL { get; set; }
        /// <summary>
        /// A non-nullable byte, so any value from 0 to 255 can be stored and it defaults to 0.
        /// </summary>
        public byte ATIVA { get; set; }
    
        public virtual ICollection<USUARIOPERMISSAO> USUARIOPERMISSAO { get; set; }
        public virtual ICollection<FORMULARIO> FORMULARIO { get; set; }
    }
}
