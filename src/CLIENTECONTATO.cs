/*
 * Holds a CLIENTECONTATO record with IDCLIENTE and IDCONTATO, text fields, an optional
 * DATANASCIMENTO and one CLIENTE reference.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CLIENTECONTATO
    {
        public int IDCLIENTE { get; set; }
        public int IDCONTATO { get; set; }
        public string NOME { get; set; }
        public string EMAIL { get; set; }
        public string TELEFONE { get; set; }
        public string RAMAL { get; set; }
        public string FAX { get; set; }
        public string FUNCAO { get; set; }
        public string OBSERVACAO { get; set; }
        public string CODUSUARIO { get; set; }
        /// <summary>
        /// ATIVO is a nullable short here, not a bool as in CLIENTE, so null and each number must
        /// be read explicitly.
        /// </summary>
        public Nullable<short> ATIVO { get; set; }
        public Nullable<System.DateTime> DATANASCIMENTO { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
    }
}
