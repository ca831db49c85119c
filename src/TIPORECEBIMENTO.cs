/*
 * Maps a receipt type: its descriptions, history text, daily interest percentage and two flags,
 * plus its statement entries.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TIPORECEBIMENTO
    {
        public TIPORECEBIMENTO()
        {
            this.EXTRATO = new HashSet<EXTRATO>();
        }
    
        public int IDTIPOREC { get; set; }
        public string DESCRICAO { get; set; }
        public string DESCRICAOAUX { get; set; }
        /// <summary>
        /// Stored as a nullable short, not bool, so callers compare it with numbers.
        /// </summary>
        public Nullable<short> GERABOLETO { get; set; }
        public Nullable<decimal> PERCJUROSDIA { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<short> ATIVO { get; set; }
    
        public virtual ICollection<EXTRATO> EXTRATO { get; set; }
    }
}
