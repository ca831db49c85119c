/*
 * Entity keyed by IDAPURACAO with starting and final quantities and PRECOMEDIO values for an
 * IDPRD, a required DATAAPURACAO and an optional DATAEXPORTACAO. Its INVENTARIO collection starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class INVENTARIOAPURACAO
    {
        public INVENTARIOAPURACAO()
        {
            this.INVENTARIO = new HashSet<INVENTARIO>();
        }

        public int IDAPURACAO { get; set; }
        public Nullable<int> IDPRD { get; set; }
        public Nullable<decimal> QUANTINICIAL { get; set; }
        public Nullable<decimal> QUANTFINAL { get; set; }
        public Nullable<decimal> PRECOMEDIOINICIAL { get; set; }
        public DateTime DATAAPURACAO { get; set; }
        public Nullable<DateTime> DATAEXPORTACAO { get; set; }
        /// <summary>
        /// CONFIRMADO is a nullable int matching the int key of INVENTARIOAPURACAOSTATUS, so it
        /// holds a status code rather than a true/false flag.
        /// </summary>
        public Nullable<int> CONFIRMADO { get; set; }
        public string USUARIO { get; set; }
        public Nullable<decimal> PRECOMEDIOFINAL { get; set; }
        public Nullable<int> IDEMP { get; set; }

        public virtual INVENTARIOAPURACAOSTATUS INVENTARIOAPURACAOSTATUS { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual ICollection<INVENTARIO> INVENTARIO { get; set; }
    }
}
