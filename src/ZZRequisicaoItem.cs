/*
 * Holds one requisition line, and its IDReq matches the header class's IDReq by name. IDReq and
 * IDReqItem are the only non-nullable fields.
 */
using System;

namespace CamadaDados
{
    public class ZZRequisicaoItem
    {
        public Nullable<int> CODCOLIGADA { get; set; }
        public int IDReq { get; set; }
        public int IDReqItem { get; set; }
        public Nullable<int> IDPRD { get; set; }
        public string CLICHE { get; set; }
        public Nullable<decimal> QUANTSol { get; set; }
        public Nullable<decimal> QUANTRec { get; set; }
    }
}
