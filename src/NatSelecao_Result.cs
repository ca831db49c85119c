/*
 * Flat row with no navigation properties and no constructor. It holds an idnat key, code, name and
 * classification strings, and ICMS, IPI, ISS, PIS, COFINS and IRRF figures.
 */
namespace CamadaDados
{
    using System;
    
    public class NatSelecao_Result
    {
        public int idnat { get; set; }
        public string codnat { get; set; }
        public string nome { get; set; }
        public Nullable<short> Regiao { get; set; }
        public string Tipo_Cliente { get; set; }
        public string Contribuinte { get; set; }
        public string Tipo_de_Produto { get; set; }
        public string TipoNatICMS { get; set; }
        public Nullable<decimal> AliqICMS { get; set; }
        public Nullable<decimal> FATORICMS { get; set; }
        public string BaseICMSCOMIPI { get; set; }
        /// <summary>
        /// Numeric types are mixed: AliqICMS and AliqIRRF are nullable decimals, AliqIPI, AliqPIS
        /// and AliqCOFINS are nullable doubles, and FATORIPI and FATORISS are plain ints, so
        /// combining them needs explicit conversions.
        /// </summary>
        public Nullable<double> AliqIPI { get; set; }
        public int FATORIPI { get; set; }
        public int FATORISS { get; set; }
        public Nullable<double> AliqPIS { get; set; }
        public Nullable<double> AliqCOFINS { get; set; }
        public Nullable<decimal> AliqIRRF { get; set; }
        public Nullable<short> IDGRUPO { get; set; }
        public string NIVELFISCALCFOP { get; set; }
    }
}
