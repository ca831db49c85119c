/*
 * Flat row of settable properties with no behavior. IDMOV is the only non-nullable field, so every
 * other value may be absent.
 */
using System;

namespace CamadaDados
{
    public  class COMISSAOVENDEDOREXTERANALIT4_Result
    {
        public string NUMEROMOV { get; set; }
        public string CODCFO { get; set; }
        public Nullable<DateTime> DATAEMISSAO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public int IDMOV { get; set; }
        public Nullable<DateTime> DATATERMINO { get; set; }
        public string NOMEFANTASIA { get; set; }
        public Nullable<decimal> TOTALDEVOLUCAO { get; set; }
        public Nullable<decimal> TOTALCOMISSAO { get; set; }
        /// <summary>
        /// TOTALCOMISSAO, COMISSAO and the other decimals are nullable. Arithmetic on them uses
        /// lifted operators, so 100 + null gives null rather than 100 unless a caller supplies a
        /// default such as GetValueOrDefault().
        /// </summary>
        public Nullable<decimal> COMISSAO { get; set; }
        public Nullable<decimal> VALORIPI { get; set; }
    }
}
