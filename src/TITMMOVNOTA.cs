/*
 * Flat data holder for one item line: identifiers, quantities, prices, per-tax BASE, ALOQ and
 * VALOR amounts, and a few text fields. Only IDEMP, IDMOV, NSEQITMMOV and IDPRD are non-nullable;
 * every other value, CODCOLIGADA included, may be null.
 */
using System;

namespace CamadaDados
{
    public partial class TITMMOVNOTA
    {
        public int IDEMP { get; set; }
        public string STATUS { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        /// <summary>
        /// DATAENTREGA is int? here, unlike the DateTime? DATAEMISSAO, so it holds a number rather
        /// than a date.
        /// </summary>
        public int? DATAENTREGA { get; set; }
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
        public int IDPRD { get; set; }
        public int? IDINSUMO { get; set; }        
        public int? IDNAT { get; set; }
        public int? VOLUMES { get; set; }
        /// <summary>
        /// Arithmetic on these nullable decimals lifts nulls: QUANTIDADE 2 times a null
        /// PRECOUNITARIO gives null, not 0, so coalesce with ?? 0 when a missing value should count
        /// as zero.
        /// </summary>
        public decimal? QUANTIDADE { get; set; }
        public decimal? PRECOUNITARIO { get; set; }        
        public decimal? VALORDESP { get; set; }
        public decimal? QUANTVENDA { get; set; }
        public decimal? QUANTIDADESEPARADA { get; set; }
        public decimal? VALORIPI { get; set; }
        public decimal? BASECOFINS { get; set; }
        public decimal? ALOQCOFINS { get; set; }
        public decimal? VALORCOFINS { get; set; }
        public decimal? ALOQIPI { get; set; }
        public decimal? ALOQISS { get; set; }
        public decimal? QUANTIDADEARECEBER { get; set; }
        public decimal? BASEPIS { get; set; }
        public decimal? ALOQPIS { get; set; }
        public decimal? VALORPIS { get; set; }
        public decimal? VALORICMS { get; set; }
        public decimal? VALORISS { get; set; }
        public decimal? BASEICMS { get; set; }
        public decimal? BASEIPI { get; set; }
        public decimal? BASEISS { get; set; }
        public decimal? ALOQICMS { get; set; }
        public short? CODCOLIGADA { get; set; }
        public string CODUND { get; set; }
        public string CLIENTE { get; set; }
        public int? REIMPRESSAO { get; set; }  
        public string CLICHE { get; set; }       
    }
}
