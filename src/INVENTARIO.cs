/*
 * Entity keyed by IDESTOQUE with nullable SALDOINICIAL, ENTRADA, SAIDA and PRECOMEDIO decimals. It
 * links through IDAPURACAO to INVENTARIOAPURACAO and through IDEMP to EMPRESA.
 */
using System;

namespace CamadaDados
{
    public partial class INVENTARIO
    {
        public int IDESTOQUE { get; set; }
        /// <summary>
        /// The column is IDPRD, not IDPROD as on ESTOQUEMINIMO, and it has no navigation here.
        /// </summary>
        public Nullable<int> IDPRD { get; set; }
        public Nullable<int> IDMOV { get; set; }
        public Nullable<int> NSEQITMMOV { get; set; }
        public Nullable<decimal> SALDOINICIAL { get; set; }
        public Nullable<decimal> ENTRADA { get; set; }
        public Nullable<decimal> SAIDA { get; set; }
        public Nullable<decimal> PRECOMEDIO { get; set; }
        public Nullable<int> IDAPURACAO { get; set; }
        public Nullable<int> IDEMP { get; set; }

        public virtual EMPRESA EMPRESA { get; set; }
        public virtual INVENTARIOAPURACAO INVENTARIOAPURACAO { get; set; }
    }
}
