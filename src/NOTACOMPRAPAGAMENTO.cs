/*
 * One NOTACOMPRAPAGAMENTO row carrying IDNOTACOMPRA and IDSEQPAGAMENTO. It has a non-nullable
 * VALORPAGAMENTO that reads zero when unset, a nullable DATAVENCIMENTO and a NOTACOMPRA
 * back-reference.
 */
namespace CamadaDados
{
    using System;
    
    public class NOTACOMPRAPAGAMENTO
    {
        public int IDNOTACOMPRA { get; set; }
        public int IDSEQPAGAMENTO { get; set; }
        public string NUMERODUP { get; set; }
        public Nullable<System.DateTime> DATAVENCIMENTO { get; set; }
        public decimal VALORPAGAMENTO { get; set; }
        public string HISTORICO { get; set; }
    
        public virtual NOTACOMPRA NOTACOMPRA { get; set; }
    }
}
