namespace CamadaDados.Modelos
{
    /// <summary>
    /// Withheld PIS, COFINS and CSLL rates for a service.
    /// </summary>
    public class BD_TribCSRF
    {
        public int IDCSRF { get; set; }
        public int IDTRIBSERVICO { get; set; }
        public bool ISOPTANTEPELOSIMPLESCLIENTE { get; set; }
        public decimal ALIQPISRF { get; set; }
        public decimal ALIQCOFINSRF { get; set; }
        public decimal ALIQCSLLRF { get; set; }
    }
}
