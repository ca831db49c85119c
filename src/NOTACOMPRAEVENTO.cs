/*
 * One NOTACOMPRAEVENTO row. It holds its own key, the IDNOTACOMPRA it belongs to with a NOTACOMPRA
 * back-reference, text fields including NSUIMPORTACAO, and two nullable dates that read as null
 * when unset.
 */
namespace CamadaDados
{
    using System;
    
    public class NOTACOMPRAEVENTO
    {
        public int IDEVENTO { get; set; }
        public int IDNOTACOMPRA { get; set; }
        public string DESCEVENTO { get; set; }
        public string NUMPROTOCOLO { get; set; }
        public Nullable<System.DateTime> DATAEVENTO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public string NSUIMPORTACAO { get; set; }
        public string OBSERVACAO { get; set; }
    
        public virtual NOTACOMPRA NOTACOMPRA { get; set; }
    }
}
