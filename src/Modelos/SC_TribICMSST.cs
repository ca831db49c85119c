namespace CamadaDados.Modelos
{
    /// <summary>
    /// ICMS-ST margin (MVA) for a company, NCM and state.
    /// </summary>
    public class SC_TribICMSST
    {
        public int IDICMSST { get; set; }
        public string CODNCM { get; set; }
        public int? IDEMP { get; set; }
        public string UF { get; set; }
        public decimal? MVA { get; set; }
    }
}
