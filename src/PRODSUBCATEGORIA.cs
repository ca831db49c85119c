/*
 * Describes a product subcategory under an optional category, with commission, ATIVO and ISBOBINA
 * flags, and five related sets: products, reajuste tables, production speeds, company billing
 * percentages and goals.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PRODSUBCATEGORIA
    {
        /// <summary>
        /// All five collections start empty so callers can add to any of them without null checks.
        /// </summary>
        public PRODSUBCATEGORIA()
        {
            this.PRODUTO = new HashSet<PRODUTO>();
            this.TABELAREAJUSTE = new HashSet<TABELAREAJUSTE>();
            this.VELOCIDADEPRODUCAO = new HashSet<VELOCIDADEPRODUCAO>();
            this.EMPRESAPERCFATURA = new HashSet<EMPRESAPERCFATURA>();
            this.METAPRODSUBCATEGORIA = new HashSet<METAPRODSUBCATEGORIA>();
        }
    
        public int IDSUBCATEGORIA { get; set; }
        /// <summary>
        /// Nullable, so a subcategory can exist with no category; PRODCATEGORIA then has nothing to
        /// point to.
        /// </summary>
        public Nullable<int> IDCATEGORIA { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<decimal> COMISSAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        /// <summary>
        /// Plain bool defaulting to false, unlike the nullable ATIVO above.
        /// </summary>
        public bool ISBOBINA { get; set; }
    
        public virtual PRODCATEGORIA PRODCATEGORIA { get; set; }
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<TABELAREAJUSTE> TABELAREAJUSTE { get; set; }
        public virtual ICollection<VELOCIDADEPRODUCAO> VELOCIDADEPRODUCAO { get; set; }
        public virtual ICollection<EMPRESAPERCFATURA> EMPRESAPERCFATURA { get; set; }
        public virtual ICollection<METAPRODSUBCATEGORIA> METAPRODSUBCATEGORIA { get; set; }
    }
}
