/*
 * Plain detail row for seller commission, one per IDMOV, with the movement's number, dates, net,
 * IPI and return values, and the client's name. IDCLIENTE is a string here, unlike the int client
 * ids in the other models.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class SC_ComissaoVendedorAnalitico {
        public int IDMOV { get; set; }
        public string IDCLIENTE { get; set; }
        public string NUMEROMOV { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public decimal? VALORLIQUIDO { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public DateTime? DATATERMINO { get; set; }
        public decimal? VALORIPI { get; set; }
        public decimal? VALORDEVOLUCAO { get; set; }
        /// <summary>
        /// Both commission columns are stored as supplied, and nothing here derives one from the
        /// other or from VALORLIQUIDO.
        /// </summary>
        public decimal? VALORCOMISSAO { get; set; }
        public decimal? COMISSAO { get; set; }
    }
}
