/*
 * Links one required IDCTRC to a NOTA through IDNOTA, or to a NOTACOMPRA through IDNOTACOMPRA.
 * Both ids are nullable, and NOTACHAVEACESSO is kept as plain text.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CTRCNOTARELAC
    {
        public int IDCTRCNOTARELAC { get; set; }
        public int IDCTRC { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        public string NOTACHAVEACESSO { get; set; }
        public Nullable<int> IDNOTACOMPRA { get; set; }
    
        public virtual NOTA NOTA { get; set; }
        public virtual NOTACOMPRA NOTACOMPRA { get; set; }
        public virtual CTRC CTRC { get; set; }
    }
}
