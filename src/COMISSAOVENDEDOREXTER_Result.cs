/*
 * Plain result row of six settable properties. IDGRUPO and all three amounts are nullable, so a
 * row may carry names with no group id or values.
 */
using System;

namespace CamadaDados
{
    public  class COMISSAOVENDEDOREXTER_Result
    {
        public string NOMEGRUPO { get; set; }
        public Nullable<decimal> COMISSAO { get; set; }
        public Nullable<int> IDGRUPO { get; set; }
        public string NOME { get; set; }
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<decimal> VALORCOMISSAO { get; set; }
    }
}
