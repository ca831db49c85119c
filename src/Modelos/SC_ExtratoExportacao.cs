/*
 * Flat record joining one IDEXTRATO with IDDUP, NUMERODUP, CNPJ and the amounts. IDEXTRATO is
 * non-nullable, and every other value may be null.
 */
using System;


namespace CamadaDados.Modelos
{
    public class SC_ExtratoExportacao
    {
        public Nullable<int> IDEMP { get; set; }
        public int IDEXTRATO { get; set; }
        public Nullable<int> IDDUP { get; set; }
        public string NUMERODUP { get; set; }
        public string CNPJ { get; set; }
        public Nullable<System.DateTime> DATACOMPENSACAO { get; set; }
        /// <summary>
        /// VALOR, VALORJUROS and VALORDESCONTO are independent nullables, and no total is derived
        /// from them here.
        /// </summary>
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<decimal> VALORJUROS { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }
        public Nullable<int> IDCAIXA { get; set; }
    }
}
