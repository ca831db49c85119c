/*
 * Holds one requisition header as settable properties. Only IDReq is a non-nullable value type, so
 * it alone reads 0 when unset.
 */
using System;

namespace CamadaDados
{
    public class ZZRequisicao
    {
        public Nullable<int> CODCOLIGADA { get; set; }
        public int IDReq { get; set; }
        public string NumReq { get; set; }
        public string CODCFO { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<System.DateTime> DataReq { get; set; }
        public string UsuarioReq { get; set; }
        public Nullable<System.DateTime> DATACOMPETENCIA { get; set; }
        public Nullable<System.DateTime> DATATERMINO { get; set; }
        /// <summary>
        /// IMPRESSO and RECEBIDO are short?, so null, 0 and any other value are distinct states.
        /// </summary>
        public Nullable<short> IMPRESSO { get; set; }
        public Nullable<short> RECEBIDO { get; set; }
        public Nullable<short> Tipo { get; set; }
    }
}
