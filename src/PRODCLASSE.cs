/*
 * Describes a product class with commission and flags, and links it to products, reajuste tables,
 * goals and other classes of its own type.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PRODCLASSE
    {
        public PRODCLASSE()
        {
            this.PRODUTO = new HashSet<PRODUTO>();
            this.TABELAREAJUSTE = new HashSet<TABELAREAJUSTE>();
            // PRODCLASSE1 and PRODCLASSE2 both use this class's own type, one as a set and one as
            // a single reference, so a recursive walk over them must track visited classes, since
            // a class can reach itself again.
            PRODCLASSE1 = new HashSet<PRODCLASSE>();
            this.METAPRODCLASSE = new HashSet<METAPRODCLASSE>();
        }
    
        public int IDCLASSE { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<decimal> COMISSAO { get; set; }
        /// <summary>
        /// These flags are nullable, so each has three states; ISREVENDA below is a plain bool that
        /// defaults to false.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<bool> ISBALCAO { get; set; }
        public Nullable<bool> ISCOMERCIAL { get; set; }
        public Nullable<bool> ISCOMLOGO { get; set; }
        public Nullable<bool> ISPADRAO { get; set; }
        public Nullable<int> IDCLASSESEMLOGO { get; set; }
        public bool ISREVENDA { get; set; }
    
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<TABELAREAJUSTE> TABELAREAJUSTE { get; set; }
        public virtual ICollection<PRODCLASSE> PRODCLASSE1 { get; set; }
        public virtual PRODCLASSE PRODCLASSE2 { get; set; }
        public virtual ICollection<METAPRODCLASSE> METAPRODCLASSE { get; set; }
    }
}
