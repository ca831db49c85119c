/*
 * Lookup entity keyed by IDTIPOORIGEM. Its two collections are created empty in the constructor
 * and hold the related IMPORTRESPOSTASEFAZ and IMPORTRESPOSTASEFAZCONSULTA rows.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class IMPORTRESPOSTASEFAZTIPOORIGEM
    {
        public IMPORTRESPOSTASEFAZTIPOORIGEM()
        {
            this.IMPORTRESPOSTASEFAZ = new HashSet<IMPORTRESPOSTASEFAZ>();
            this.IMPORTRESPOSTASEFAZCONSULTA = new HashSet<IMPORTRESPOSTASEFAZCONSULTA>();
        }

        public int IDTIPOORIGEM { get; set; }
        /// <summary>
        /// String is the System.String alias, the same type as string elsewhere.
        /// </summary>
        public String DESCRICAO { get; set; }

        public virtual ICollection<IMPORTRESPOSTASEFAZ> IMPORTRESPOSTASEFAZ { get; set; }
        public virtual ICollection<IMPORTRESPOSTASEFAZCONSULTA> IMPORTRESPOSTASEFAZCONSULTA { get; set; }
    }
}
