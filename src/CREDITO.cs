/*
 * Record with required ids, a decimal VALORCREDITO, creation date and text, plus references to the
 * CLIENTE, EMPRESA and USUARIO types.
 */
namespace CamadaDados
{
    using System;
    
    public partial class CREDITO
    {
        public int IDCREDITO { get; set; }
        public int IDEMP { get; set; }
        public int IDCLIENTE { get; set; }
        public decimal VALORCREDITO { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so a new instance holds DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime DATACRIACAO { get; set; }
        public string DESCRICAO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual EMPRESA EMPRESA { get; set; }
        public virtual USUARIO USUARIO { get; set; }
    }
}
