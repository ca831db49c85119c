namespace CamadaDados.Modelos
{
    /// <summary>
    /// Sales target of one seller within a monthly target.
    /// </summary>
    public class BD_MetaVendedor
    {
        public int IDMETAVENDEDOR { get; set; }
        public int IDMETA { get; set; }
        public int IDVEN { get; set; }
        public decimal VALORMETA { get; set; }
    }
}
