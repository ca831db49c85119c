/*
 * Groups products under a category and owns its subcategories; both collections start empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class PRODCATEGORIA
    {
        public PRODCATEGORIA()
        {
            PRODSUBCATEGORIAs = new HashSet<PRODSUBCATEGORIA>();
            this.PRODUTO = new HashSet<PRODUTO>();
        }
    
        public int IDCATEGORIA { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// Nullable bool: `ATIVO == true` treats null as inactive, while `ATIVO != false` treats
        /// null as active, so pick the comparison on purpose.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
        /// <summary>
        /// These three flags are plain bools and default to false when unset.
        /// </summary>
        public bool ISINSUMOCAIXA { get; set; }
        public bool ISINSUMOPAPEL { get; set; }
        public bool ISCONFERENCIAVOLUME { get; set; }
    
        public virtual ICollection<PRODSUBCATEGORIA> PRODSUBCATEGORIAs { get; set; }
        public virtual ICollection<PRODUTO> PRODUTO { get; set; }
    }
}
