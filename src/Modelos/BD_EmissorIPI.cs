namespace CamadaDados.Modelos
{
    /// <summary>
    /// IPI tax data for one item, identified by IDMOV plus NSEQITMMOV.
    /// </summary>
    public class BD_EmissorIPI
    {
        public int NSEQITMMOV { get; set; }
        public string CST { get; set; }
        public string cEnq { get; set; }
        public decimal? vBC { get; set; }
        public decimal? pIPI { get; set; }
        public decimal? vIPI { get; set; }
        public string TIPOIPI { get; set; }
        public int IDMOV { get; set; }
    }
}
