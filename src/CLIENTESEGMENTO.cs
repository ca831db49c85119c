/*
 * Holds an IDSEGMENTO and a DESCRICAO with a nullable short ATIVO and three collections: CLIENTEs,
 * CLIENTEALVO and METACLIENTESEGMENTO.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class CLIENTESEGMENTO
    {
        public CLIENTESEGMENTO()
        {
            // Each set starts empty, and adding an element equal to one already held leaves the
            // set unchanged.
            this.CLIENTEs = new HashSet<CLIENTE>();
            this.CLIENTEALVO = new HashSet<CLIENTEALVO>();
            this.METACLIENTESEGMENTO = new HashSet<METACLIENTESEGMENTO>();
        }
    
        public int IDSEGMENTO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<short> ATIVO { get; set; }
    
        public virtual ICollection<CLIENTE> CLIENTEs { get; set; }
        public virtual ICollection<CLIENTEALVO> CLIENTEALVO { get; set; }
        public virtual ICollection<METACLIENTESEGMENTO> METACLIENTESEGMENTO { get; set; }
    }
}
