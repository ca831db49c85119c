/*
 * Entity keyed by IDTIPOOUTROSVALORES with text columns and navigations to ITEMOUTROSVALORESLOCAL
 * and ITEMOUTROSVALORESUTILIZACAO. Its ITEMOUTROSVALORES collection starts empty.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class ITEMOUTROSVALORESTIPO
    {
        public ITEMOUTROSVALORESTIPO()
        {
            this.ITEMOUTROSVALORES = new HashSet<ITEMOUTROSVALORES>();
        }

        public int IDTIPOOUTROSVALORES { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// UTILIZACAO and LOCAL are nullable ints whose names differ from the IDUTILIZACAOVALORES
        /// and IDLOCALVALORES keys of the related lookup entities.
        /// </summary>
        public Nullable<int> UTILIZACAO { get; set; }
        public Nullable<int> LOCAL { get; set; }
        public Nullable<int> DADOSADD { get; set; }
        public string DESCRICAONOTA { get; set; }

        public virtual ITEMOUTROSVALORESLOCAL ITEMOUTROSVALORESLOCAL { get; set; }
        public virtual ITEMOUTROSVALORESUTILIZACAO ITEMOUTROSVALORESUTILIZACAO { get; set; }
        public virtual ICollection<ITEMOUTROSVALORES> ITEMOUTROSVALORES { get; set; }
    }
}
