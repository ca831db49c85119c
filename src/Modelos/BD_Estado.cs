/*
 * Plain BD_Estado record keyed by the string CODIBGE. IDPAIS is a Nullable<short>, so assigning an
 * int variable to it needs an explicit cast.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_Estado
    {
        public string CODIBGE { get; set; }
        public string SIGLA { get; set; }
        public string NOME { get; set; }
        public Nullable<short> IDPAIS { get; set; }
        public Nullable<decimal> FCP { get; set; }
        public Nullable<decimal> ALIQINTERNA { get; set; }
        public Nullable<int> IDREGIAOPRECO { get; set; }
    }
}
