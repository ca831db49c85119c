/*
 * Describes a tax profile for products, with a USATRIBICMS switch and a set of TRIBICMSALIQ
 * entries, plus the products using it.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PRODTRIBUTACAO
    {
        public PRODTRIBUTACAO()
        {
            this.PRODUTO = new HashSet<PRODUTO>();
            this.TRIBICMSALIQ = new HashSet<TRIBICMSALIQ>();
        }
    
        public int IDPRODTRIBUTACAO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        /// <summary>
        /// Plain bool, defaults to false; the TRIBICMSALIQ set is kept whatever its value.
        /// </summary>
        public bool USATRIBICMS { get; set; }
    
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
        public virtual ICollection<TRIBICMSALIQ> TRIBICMSALIQ { get; set; }
    }
}
