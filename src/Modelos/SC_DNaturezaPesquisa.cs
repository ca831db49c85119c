/*
 * A search result row with no logic. The two name fields above the blank line come with the
 * record's own columns below it.
 */
namespace CamadaDados.Modelos
{
    /// <summary>
    /// Fiscal nature search row with company name and region description joined in.
    /// </summary>
    public class SC_DNaturezaPesquisa
    {
        public string NOMEEMPRESA { get; set; }
        public string DESCREGIAO { get; set; }

        public int? IDEMP { get; set; }
        public int IDNAT { get; set; }
        public string CODNAT { get; set; }
        public string NOME { get; set; }
        public string DESCRICAOCOMPLETA { get; set; }
        /// <summary>
        /// ATIVO is short?, not bool, so it is read as a number or null.
        /// </summary>
        public short? ATIVO { get; set; }
        public string TIPOPRD { get; set; }
        public string CODTCFO { get; set; }
        public short? IDREGIAO { get; set; }
        /// <summary>
        /// ALIQIPI is double?, unlike the decimal rates elsewhere, so it is subject to binary
        /// floating-point rounding.
        /// </summary>
        public double? ALIQIPI { get; set; }
        public string TIPOMOVIMENTO { get; set; }
        public string CONTRIBUINTE { get; set; }
    }
}
