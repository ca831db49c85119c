/*
 * Joins one CTRCEMITIDO to a NOTA. IDCTRCEMITIDO is required, while IDNOTA is nullable and
 * NOTACHAVEACESSO is a separate string, so a row can carry the key text without an id.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CTRCEMITIDONOTARELAC
    {
        public int IDCTRCEMTIDONOTARELAC { get; set; }
        public int IDCTRCEMITIDO { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        public string NOTACHAVEACESSO { get; set; }
    
        public virtual NOTA NOTA { get; set; }
        public virtual CTRCEMITIDO CTRCEMITIDO { get; set; }
    }
}
