/*
 * Holds one DUPACERTO entry against a DUPLICATA, identified there by IDDUP and a NSEQACERTO
 * number. It has an optional type, value, CHEQUE details, extract id and IDCAIXA, and references
 * the DUPACERTOTIPO, EXTRATO and DUPLICATA types.
 */
namespace CamadaDados
{
    using System;
    
    public partial class DUPACERTO
    {
        public int IDDUP { get; set; }
        public int NSEQACERTO { get; set; }
        public Nullable<int> IDACERTOTIPO { get; set; }
        public Nullable<decimal> VALOR { get; set; }
        /// <summary>
        /// The CHEQUE fields are all nullable or string, so an entry can carry none of them.
        /// </summary>
        public string CHEQUENUMERO { get; set; }
        public string CHEQUEBANCO { get; set; }
        public string CHEQUEAGENCIA { get; set; }
        public Nullable<System.DateTime> CHEQUEVENCIMENTO { get; set; }
        public Nullable<int> IDEXTRATO { get; set; }
        /// <summary>
        /// ISPENDENCIA is a nullable byte, not a bool, so it can hold any value from 0 to 255 or
        /// none.
        /// </summary>
        public Nullable<byte> ISPENDENCIA { get; set; }
        /// <summary>
        /// IDCAIXA has no matching reference property, unlike IDEXTRATO, which pairs with EXTRATO.
        /// </summary>
        public Nullable<int> IDCAIXA { get; set; }
    
        public virtual DUPACERTOTIPO DUPACERTOTIPO { get; set; }
        public virtual EXTRATO EXTRATO { get; set; }
        public virtual DUPLICATA DUPLICATA { get; set; }
    }
}
