namespace CamadaDados.Modelos
{
    /// <summary>
    /// COFINS tax data for one item, identified by IDMOV plus NSEQITMMOV.
    /// </summary>
    public class BD_EmissorCofins
    {
        public string CST { get; set; }
        public decimal? vBC { get; set; }
        public decimal? pCOFINS { get; set; }
        public decimal? vCOFINS { get; set; }
        public int qBCProd { get; set; }
        public int vAliqProd { get; set; }
        public string TIPOCOFINS { get; set; }
        public int IDMOV { get; set; }
        public int NSEQITMMOV { get; set; }
    }
}
