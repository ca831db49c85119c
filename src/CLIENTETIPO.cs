/*
 * Holds a CLIENTETIPO record with optional DIFAL values and flags, plus collections of CLIENTE and
 * CLIENTEALVO objects that the constructor creates empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CLIENTETIPO
    {
        public CLIENTETIPO()
        {
            this.CLIENTEs = new HashSet<CLIENTE>();
            this.CLIENTEALVO = new HashSet<CLIENTEALVO>();
        }
    
        public int IDCLIENTETIPO { get; set; }
        public string DESCRICAO { get; set; }
        public string DESCRICAOAUX { get; set; }
        /// <summary>
        /// DIFAL is a nullable short, while DIFALORIGEM and DIFALDESTINO are nullable decimals, and
        /// nothing here checks them against each other.
        /// </summary>
        public Nullable<short> DIFAL { get; set; }
        public Nullable<decimal> DIFALORIGEM { get; set; }
        public Nullable<decimal> DIFALDESTINO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<bool> ISFIMREVENDA { get; set; }
        /// <summary>
        /// ISMOSTRARCADASTRO is a plain bool, so it reads false until set, unlike the nullable
        /// ATIVO and ISFIMREVENDA.
        /// </summary>
        public bool ISMOSTRARCADASTRO { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTEs { get; set; }
        public virtual ICollection<CLIENTEALVO> CLIENTEALVO { get; set; }
    }
}
