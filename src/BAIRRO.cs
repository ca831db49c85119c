/*
 * Holds a BAIRRO record with references to one CIDADE and one BAIRROPORDIA, and a collection of
 * ENDERECO objects.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class BAIRRO
    {
        public BAIRRO()
        {
            // ENDERECO starts empty so code can add to it at once without a null check. A HashSet
            // ignores an element equal to one it already holds.
            this.ENDERECO = new HashSet<ENDERECO>();
        }
    
        public int IDBAIRRO { get; set; }
        public Nullable<int> IDCIDADE { get; set; }
        public Nullable<int> CODREGIAO { get; set; }
        public string NOME { get; set; }
        public bool ATIVO { get; set; }
    
        public virtual CIDADE CIDADE { get; set; }
        public virtual BAIRROPORDIA BAIRROPORDIA { get; set; }
        public virtual ICollection<ENDERECO> ENDERECO { get; set; }
    }
}
