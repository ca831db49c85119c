/*
 * Carries one row per IDCLIENTE with client text, a nullable ATIVO, first-order date,
 * VALORLIQUIDO, VOLUME and vendedor fields, all plain settable properties.
 */
using System;

namespace CamadaDados
{
    public partial class VW_CLIENTENOVO
    {
        public int IDCLIENTE { get; set; }
        public string NOMECLIENTE { get; set; }
        public string CNPJCPF { get; set; }
        public Nullable<System.DateTime> DATACADASTROCLIENTE { get; set; }
        /// <summary>
        /// Because ATIVO is nullable, `ATIVO == true` excludes both false and null.
        /// </summary>
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<System.DateTime> DATAPRIMEIROPEDIDO { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public string NOMEVENDEDOR { get; set; }
    }
}
