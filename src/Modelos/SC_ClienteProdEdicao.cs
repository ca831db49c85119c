/*
 * A data holder with no logic. Display values sit above the blank line, and the client, product
 * and edition columns sit below it.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Product edition of a client with client, edition and product data joined in.
    /// </summary>
    public class SC_ClienteProdEdicao
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public int? IDARQUIVOCLIENTE { get; set; }
        public string NOMEEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string CODUND { get; set; }
        public decimal? MULTIPLO { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }

        /// <summary>
        /// IDCLIENTE is a string, while IDPROD and IDEDICAO are ints, so matching it against a
        /// numeric client id needs a conversion.
        /// </summary>
        public string IDCLIENTE { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public DateTime? ULTIMACOMPRA { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public decimal? MULTIPLOESPECIAL { get; set; }
        public string NOMEESPECIAL { get; set; }
        /// <summary>
        /// PRIORIDADE is byte?, so it is null or a whole number from 0 to 255.
        /// </summary>
        public byte? PRIORIDADE { get; set; }
        public string CODNOCLIENTE { get; set; }
    }
}
