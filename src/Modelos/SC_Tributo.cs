/*
 * Holds Base, Aliquota and Valor with IdBase and IdAliquota, all nullable. AfetaTotalFiscal and
 * AfetaTotalFinanceiro are int? rather than bool like IsTributoOutrosValores.
 */
#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class SC_Tributo
    {
        public int? IdBase { get; set; }
        public int? IdAliquota { get; set; }
        public decimal? Base { get; set; }
        public decimal? Aliquota { get; set; }
        public decimal? Valor { get; set; }
        public bool? IsTributoOutrosValores { get; set; }
        public int? AfetaTotalFiscal { get; set; }
        public int? AfetaTotalFinanceiro { get; set; }
    }
}
