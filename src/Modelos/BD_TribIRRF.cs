namespace CamadaDados.Modelos
{
    /// <summary>
    /// IRRF rate for a service.
    /// </summary>
    public class BD_TribIRRF
    {
        public int IDIRRF { get; set; }
        public int IDTRIBSERVICO { get; set; }
        public decimal ALIQIRRF { get; set; }
    }
}
