/*
 * Status row that a duplicata points to through IDSTATUSDUP. The constructor starts the inverse
 * DUPLICATA collection empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class DUPSTATUS
    {
        public DUPSTATUS()
        {
            this.DUPLICATA = new HashSet<DUPLICATA>();
        }
    
        public int IDSTATUSDUP { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<bool> RELCANCELADO { get; set; }
        /// <summary>
        /// ISPODEBAIXAR and ISCREDITOGERADO are non-nullable, unlike ATIVO and RELCANCELADO, so
        /// every row has a value for them.
        /// </summary>
        public bool ISPODEBAIXAR { get; set; }
        public bool ISCREDITOGERADO { get; set; }
    
        public virtual ICollection<DUPLICATA> DUPLICATA { get; set; }
    }
}
