/*
 * Entity holding one VALOROUTROS amount of a given IDTIPOOUTROSVALORES for the item IDSEQITEM,
 * attached through the optional IDORC, IDPED or IDNOTA.
 */
using System;

namespace CamadaDados
{
    public partial class ITEMOUTROSVALORES
    {
        public int IDEMP { get; set; }
        public int IDOUTROSVALORES { get; set; }
        public Nullable<int> IDORC { get; set; }
        public Nullable<int> IDPED { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDTIPOOUTROSVALORES { get; set; }
        public Nullable<decimal> VALOROUTROS { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
        public virtual ITEMOUTROSVALORESTIPO ITEMOUTROSVALORESTIPO { get; set; }
        /// <summary>
        /// ORCAMENTOITEM and ORCAMENTOITEM1 are both typed ORCAMENTOITEM, so code must pick the one
        /// that matches the relationship it means.
        /// </summary>
        public virtual ORCAMENTOITEM ORCAMENTOITEM { get; set; }
        public virtual ORCAMENTOITEM ORCAMENTOITEM1 { get; set; }
        public virtual PEDIDOITEM PEDIDOITEM { get; set; }
    }
}
