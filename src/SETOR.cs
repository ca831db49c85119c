/*
 * Partial class holding a sector's name, a leader code string, its USUARIO collection and a
 * USUARIOLIDER navigation.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class SETOR
    {
        public SETOR()
        {
            this.USUARIO = new HashSet<USUARIO>();
        }
    
        public int IDSETOR { get; set; }
        public string NOME { get; set; }
        /// <summary>
        /// CODUSUARIOLIDER is stored separately from USUARIOLIDER, and setting one does not update
        /// the other here.
        /// </summary>
        public string CODUSUARIOLIDER { get; set; }
    
        public virtual ICollection<USUARIO> USUARIO { get; set; }
        public virtual USUARIO USUARIOLIDER { get; set; }
    }
}
