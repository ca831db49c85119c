/*
 * Holds a CAIXA record with an optional IDBANCO value and a BANCO reference. It has no logic.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CAIXA
    {
        public int IDCAIXA { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<int> IDCAIXACOVALENTE { get; set; }
        public Nullable<decimal> SALDOAUDITADO { get; set; }
        /// <summary>
        /// ATIVA and GERABOLETO are nullable shorts, not bools, so readers must handle null as well
        /// as any numeric value.
        /// </summary>
        public Nullable<short> ATIVA { get; set; }
        public Nullable<int> IDBANCO { get; set; }
        public Nullable<short> GERABOLETO { get; set; }
        public int IDEMP { get; set; }
    
        public virtual BANCO BANCO { get; set; }
    }
}
