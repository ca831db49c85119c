/*
 * Holds one BD_Empresa row as plain get/set properties with no logic. IDEMP and ATIVO are value
 * types that default to 0 and false, and each Nullable<> member needs HasValue or
 * GetValueOrDefault before use.
 */
using System;


namespace CamadaDados.Modelos
{
    public class BD_Empresa
    {
        public int IDEMP { get; set; }
        public string NOME { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public bool ATIVO { get; set; }
        public Nullable<decimal> PERCFATURA { get; set; }
        /// <summary>
        /// LOGO is held as a raw byte array, and nothing here checks its format.
        /// </summary>
        public byte[] LOGO { get; set; }
        public Nullable<int> CODREGIMETRIBUTARIO { get; set; }
        public string RNTRC { get; set; }
        public Nullable<decimal> VALORFRETECTRC { get; set; }
        public Nullable<bool> EMITEPEDIDO { get; set; }
        public Nullable<int> IDEMPFATURAMENTO { get; set; }
        public Nullable<int> IDTRAPADRAO { get; set; }
        public Nullable<int> IDEMPESTOQUE { get; set; }
        public Nullable<bool> PERMITEPERSONALISADO { get; set; }
    }
}
