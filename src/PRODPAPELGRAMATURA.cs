/*
 * Describes one gramatura of a paper, with its products and reajuste tables held in sets created
 * empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PRODPAPELGRAMATURA
    {
        public PRODPAPELGRAMATURA()
        {
            this.PRODUTO = new HashSet<PRODUTO>();
            this.TABELAREAJUSTE = new HashSet<TABELAREAJUSTE>();
        }
    
        public int IDPAPELGRAMATURA { get; set; }
        /// <summary>
        /// Here IDPAPEL and GRAMATURA are non-nullable ints defaulting to 0, while PRODUTO holds
        /// IDPAPEL and GRAMATURA as nullable ints.
        /// </summary>
        public int IDPAPEL { get; set; }
        public int GRAMATURA { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
    
        public virtual PRODPAPEL PRODPAPEL { get; set; }
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<TABELAREAJUSTE> TABELAREAJUSTE { get; set; }
    }
}
