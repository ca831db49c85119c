/*
 * Lookup row for a transmission status with three boolean flags, linked to the notes that use it
 * and to the CSTAT codes mapped onto it.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public class NOTASTATUSTRANSMISSAO
    {
        /// <summary>
        /// Both collections start as empty sets, so callers can add to them without a null check.
        /// </summary>
        public NOTASTATUSTRANSMISSAO()
        {
            this.NOTA = new HashSet<NOTA>();
            this.NOTASTATUSTRANSMISSAOCSTAT = new HashSet<NOTASTATUSTRANSMISSAOCSTAT>();
        }
    
        public int IDSTATUSTRANSMISSAO { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// The three flags are plain bools, so each defaults to false on a new row.
        /// </summary>
        public bool ISTRANSMITIDO { get; set; }
        public bool ISCONTINGENCIA { get; set; }
        public bool ISCANCELADO { get; set; }
    
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<NOTASTATUSTRANSMISSAOCSTAT> NOTASTATUSTRANSMISSAOCSTAT { get; set; }
    }
}
