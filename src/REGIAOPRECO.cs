/*
 * Describes a price region by name and holds the states and price tables linked to it, both in
 * sets created empty.
 */
namespace CamadaDados
{
    using System.Collections.Generic;
    
    public partial class REGIAOPRECO
    {
        public REGIAOPRECO()
        {
            ESTADOes = new HashSet<ESTADO>();
            TABELADEPRECOes = new HashSet<TABELADEPRECO>();
        }
    
        public int IDREGIAOPRECO { get; set; }
        public string NOMEREGIAO { get; set; }
    
        public virtual ICollection<ESTADO> ESTADOes { get; set; }
        public virtual ICollection<TABELADEPRECO> TABELADEPRECOes { get; set; }
    }
}
