/*
 * Maps one adjustment row: a nullable percentage and creation date for a subcategory,
 * paper/grammage and class, each also reachable through its navigation property.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TABELAREAJUSTE
    {
        public int IDREAJUSTE { get; set; }
        public int IDSUBCATEGORIA { get; set; }
        public int IDPAPELGRAMATURA { get; set; }
        public int IDCLASSE { get; set; }
        /// <summary>
        /// Nullable, so a row can exist without a percentage.
        /// </summary>
        public Nullable<decimal> PERCENTUAL { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
    
        public virtual PRODCLASSE PRODCLASSE { get; set; }
        public virtual PRODPAPELGRAMATURA PRODPAPELGRAMATURA { get; set; }
        public virtual PRODSUBCATEGORIA PRODSUBCATEGORIA { get; set; }
    }
}
