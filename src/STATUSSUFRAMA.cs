/*
 * Partial status class whose constructor starts its three collections as empty HashSets, so none
 * is null on a new instance.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class STATUSSUFRAMA
    {
        public STATUSSUFRAMA()
        {
            this.NOTA = new HashSet<NOTA>();
            this.ORCAMENTO = new HashSet<ORCAMENTO>();
            this.PEDIDO = new HashSet<PEDIDO>();
        }
    
        public int IDSTATUSSUFRAMA { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// FATURA, SUFRAMAR and GERARPIN are short? values, not bools, and the class does not limit
        /// which numbers they hold.
        /// </summary>
        public Nullable<short> FATURA { get; set; }
        public Nullable<short> SUFRAMAR { get; set; }
        public Nullable<short> GERARPIN { get; set; }
    
        public virtual ICollection<NOTA> NOTA { get; set; }
        public virtual ICollection<ORCAMENTO> ORCAMENTO { get; set; }
        public virtual ICollection<PEDIDO> PEDIDO { get; set; }
    }
}
