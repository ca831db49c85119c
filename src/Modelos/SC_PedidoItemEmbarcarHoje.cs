/*
 * Carries one shipping row as settable properties with no logic. The entry fields come first,
 * followed by item, order, client and product values.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Order item to ship today, one row per invoice-today entry of the period.
    /// </summary>
    public class SC_PedidoItemEmbarcarHoje
    {
        /// <summary>
        /// IDFATURARHOJE is a non-nullable int that reads 0 when unset, while ISPREVISAO is bool?
        /// and can be null.
        /// </summary>
        public int IDFATURARHOJE { get; set; }
        public DateTime? DATAFATURA { get; set; }
        public DateTime? DATAPROD { get; set; }
        public string USUARIO { get; set; }
        public bool? ISPREVISAO { get; set; }
        public int IDEMP { get; set; }
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int? VOLUME { get; set; }
        public decimal? QUANTIDADE { get; set; }
        public decimal? QUANTPRODUZIDA { get; set; }
        public decimal? QUANTIDADEAFATURAR { get; set; }
        /// <summary>
        /// VALORLIQUIDO is a plain decimal and reads 0 when unset, unlike the decimal? quantities
        /// above it, so a zero value cannot be told apart from a missing one.
        /// </summary>
        public decimal VALORLIQUIDO { get; set; }
        public string CODSTATUSPROD { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public string INFOFATURAMENTO { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public string NOMEEDICAO { get; set; }
    }
}
