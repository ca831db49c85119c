/*
 * Holds one row of bobbin stock data as settable properties with no behaviour; System is imported
 * for Nullable<T>.
 */
using System;

namespace CamadaDados
{
    public class ZZESTOQUEACABADOBOBINAS
    {
        /// <summary>
        /// The non-nullable IDBOBSEQ, IDPRD and IDBOB read 0 until set, and the Nullable fields
        /// read null.
        /// </summary>
        public int IDBOBSEQ { get; set; }
        public Nullable<int> CODCOLIGADA { get; set; }
        public int IDPRD { get; set; }
        public string CLICHE { get; set; }
        public int IDBOB { get; set; }
        public Nullable<int> IDMOV { get; set; }
        public Nullable<int> IDITEMMOV { get; set; }
        public Nullable<decimal> PESO { get; set; }
        public Nullable<short> FATURADO { get; set; }
        public Nullable<int> IDNOTA { get; set; }
        public Nullable<int> IDITEMNOTA { get; set; }
    }
}
