/*
 * Flat row with no navigation properties. It holds a nullable IDNOTA, its own integer key,
 * HISTORICO text, a nullable date, a CODUSUARIO string and a nullable short TIPO.
 */
namespace CamadaDados
{
    using System;
    
    public class NOTAINTERACAO
    {
        public Nullable<int> IDNOTA { get; set; }
        public int IDNOTAINTERACAO { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public string CODUSUARIO { get; set; }
        public Nullable<short> TIPO { get; set; }
    }
}
