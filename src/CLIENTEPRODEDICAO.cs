/*
 * Holds a CLIENTEPRODEDICAO record that joins a string IDCLIENTE with int IDPRD and IDEDICAO
 * values, plus optional values and references to one EDICAO and one PRODUTO.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CLIENTEPRODEDICAO
    {
        public string IDCLIENTE { get; set; }
        public int IDPRD { get; set; }
        public int IDEDICAO { get; set; }
        public Nullable<System.DateTime> ULTIMACOMPRA { get; set; }
        public Nullable<decimal> PRECOUNITARIO { get; set; }
        public Nullable<decimal> MULTIPLOESPECIAL { get; set; }
        public string NOMEESPECIAL { get; set; }
        /// <summary>
        /// PRIORIDADE is a nullable byte, so it holds null or a value from 0 to 255.
        /// </summary>
        public Nullable<byte> PRIORIDADE { get; set; }
        public string CODNOCLIENTE { get; set; }
    
        public virtual EDICAO EDICAO { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
    }
}
