/*
 * One DUPINTERACAO entry with HISTORICO text, DATA, CODUSUARIO and TIPO. Only IDDUPINTERACAO is
 * required; the nullable IDDUP pairs with the DUPLICATA reference.
 */
namespace CamadaDados
{
    using System;
    
    public partial class DUPINTERACAO
    {
        public Nullable<int> IDDUP { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public string CODUSUARIO { get; set; }
        public string TIPO { get; set; }
        public int IDDUPINTERACAO { get; set; }
    
        public virtual DUPLICATA DUPLICATA { get; set; }
    }
}
