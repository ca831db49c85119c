/*
 * Like ZZMOVRELAC, but with nullable int CODCOL fields and an extra nullable IDMOVDESTINONOTA;
 * System is imported for Nullable<T>.
 */
using System;

namespace CamadaDados
{
    public class ZZMOVRELACORC
    {
        public int IDRELACORC { get; set; }
        public int IDMOVORIGEM { get; set; }
        public Nullable<int> CODCOLORIGEM { get; set; }
        public int IDMOVDESTINO { get; set; }
        public Nullable<int> CODCOLDESTINO { get; set; }
        public Nullable<int> IDMOVDESTINONOTA { get; set; }
    }
}
