namespace CamadaDados.Modelos
{
    /// <summary>
    /// Seller target row of a goal, returned by the script query of the goal's sellers.
    /// </summary>
    public class SC_MetaVendedor
    {
        public int IDMETAVENDEDOR { get; set; }
        public int IDMETA { get; set; }
        public int IDVEN { get; set; }
        public decimal VALORMETA { get; set; }
        public string NOMEVENDEDOR { get; set; }
    }
}
