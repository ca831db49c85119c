/*
 * Partial class holding two nullable FAIXA values, a nullable LIMITEFAIXA and a UNIDADE string for
 * one IDPRD and IDREGIAOPRECO.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TABELADEPRECO
    {
        public int IDPRD { get; set; }
        public int IDREGIAOPRECO { get; set; }
        public Nullable<decimal> FAIXA01 { get; set; }
        public Nullable<int> LIMITEFAIXA { get; set; }
        public Nullable<decimal> FAIXA02 { get; set; }
        public string UNIDADE { get; set; }
    
        /// <summary>
        /// REGIAOPRECO is virtual, so a derived type can override it.
        /// </summary>
        public virtual REGIAOPRECO REGIAOPRECO { get; set; }
    }
}
