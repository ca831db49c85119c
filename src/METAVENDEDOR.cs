/*
 * Entity keyed by IDMETAVENDEDOR giving a VALORMETA amount to one IDVEN within one IDMETA, with
 * navigations to VENDEDOR and META.
 */
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class METAVENDEDOR
    {
        /// <summary>
        /// All three child collections (METACLIENTESEGMENTO, METAPRODCLASSE, METAPRODSUBCATEGORIA)
        /// start empty, so breakdowns can be added without null checks. Nothing here checks that
        /// their VALORMETA amounts add up to this one.
        /// </summary>
        public METAVENDEDOR()
        {
            this.METACLIENTESEGMENTO = new HashSet<METACLIENTESEGMENTO>();
            this.METAPRODCLASSE = new HashSet<METAPRODCLASSE>();
            this.METAPRODSUBCATEGORIA = new HashSet<METAPRODSUBCATEGORIA>();
        }

        public int IDMETAVENDEDOR { get; set; }
        public int IDMETA { get; set; }
        public int IDVEN { get; set; }
        public decimal VALORMETA { get; set; }

        public virtual ICollection<METACLIENTESEGMENTO> METACLIENTESEGMENTO { get; set; }
        public virtual ICollection<METAPRODCLASSE> METAPRODCLASSE { get; set; }
        public virtual ICollection<METAPRODSUBCATEGORIA> METAPRODSUBCATEGORIA { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual META META { get; set; }
    }
}
