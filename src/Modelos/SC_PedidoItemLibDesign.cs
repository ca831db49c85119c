/*
 * Flat row for one item of a PED, holding IDPED, IDSEQITEM and IDPROD with quantity, price, dates,
 * status text and client and product names. Nothing is computed; every member is plain storage.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_PedidoItemLibDesign
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }

        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        /// <summary>
        /// IDLIBERARDESIGN is nullable while DESCLIBERARDESIGN is a separate string; nothing here
        /// keeps the two consistent.
        /// </summary>
        public int? IDLIBERARDESIGN { get; set; }

        public decimal? QUANTIDADE { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public int IDEMP { get; set; }
        public int? IDVEN { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public string CODSTATUSMOV { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string DESCSTATUSMOV { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string DESCLIBERARDESIGN { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }



    }
}
