/*
 * Entity for one row with a VALOR amount, several dates and mostly nullable foreign key columns,
 * with navigations to EMPRESA, EXTRATOSTATUS, EXTRATOSTATUSEXPORTACAO, NATUREZAFINANCEIRA and
 * TIPORECEBIMENTO. It also relates to itself through EXTRATO1 and EXTRATO2.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class EXTRATO
    {
        /// <summary>
        /// Both collections start as empty HashSets, so code can add DUPACERTO or EXTRATO children
        /// without a null check.
        /// </summary>
        public EXTRATO()
        {
            this.DUPACERTO = new HashSet<DUPACERTO>();
            this.EXTRATO1 = new HashSet<EXTRATO>();
        }

        public Nullable<int> IDEMP { get; set; }
        public int IDEXTRATO { get; set; }
        /// <summary>
        /// Nullable&lt;short&gt;, the same width as the short key of EXTRATOSTATUSEXPORTACAO.
        /// </summary>
        public Nullable<short> IDSTATUSEXPORTACAO { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<int> IDCAIXA { get; set; }
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public Nullable<System.DateTime> DATACOMPENSACAO { get; set; }
        public Nullable<System.DateTime> DATAEXPORTACAO { get; set; }
        public Nullable<int> IDEXTRATOTRANSF { get; set; }
        public Nullable<int> IDNATFIN { get; set; }
        public Nullable<int> IDTIPOREC { get; set; }
        public Nullable<bool> ISAVULSO { get; set; }
        public string CNPJEMITENTE { get; set; }
        public Nullable<int> IDSTATUSEXTRATO { get; set; }
        public Nullable<System.DateTime> DATAAUDITORIA { get; set; }

        public virtual ICollection<DUPACERTO> DUPACERTO { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        /// <summary>
        /// EXTRATO1 and EXTRATO2 are both typed EXTRATO: one is a collection, the other a single
        /// row. Code must use the one that matches the side of the self-relation it means.
        /// </summary>
        public virtual ICollection<EXTRATO> EXTRATO1 { get; set; }
        public virtual EXTRATO EXTRATO2 { get; set; }
        public virtual EXTRATOSTATUS EXTRATOSTATUS { get; set; }
        public virtual NATUREZAFINANCEIRA NATUREZAFINANCEIRA { get; set; }
        public virtual TIPORECEBIMENTO TIPORECEBIMENTO { get; set; }
        public virtual EXTRATOSTATUSEXPORTACAO EXTRATOSTATUSEXPORTACAO { get; set; }
    }
}
