/*
 * Plain data row holding nullable decimal quantity columns, a DESCSENTENCA text and a nullable
 * PRODUTOATIVO flag alongside the required IDPROD and IDEDICAO integers, with no navigation
 * properties.
 */
using System;

namespace CamadaDados
{
    public partial class ESTOQUEDISPONIVEL_V2
    {
        public string DESCSENTENCA { get; set; }
        public Nullable<decimal> SALDO { get; set; }
        public Nullable<decimal> PEDIDO { get; set; }
        public Nullable<decimal> AEMBARCAR { get; set; }
        public Nullable<decimal> DISPONIVEL { get; set; }
        public Nullable<decimal> DISPONIVELREAL { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public Nullable<bool> PRODUTOATIVO { get; set; }
    }
}
