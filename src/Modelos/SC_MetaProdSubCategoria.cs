namespace CamadaDados.Modelos
{
    /// <summary>
    /// Seller target per product subcategory, with the product subcategory description.
    /// </summary>
    public class SC_MetaProdSubCategoria
    {
        public int IDMETASUBCATEGORIA { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDSUBCATEGORIA { get; set; }
        public decimal VALORMETA { get; set; }
        public string DESCRICAOSUBCATEGORIA { get; set; }
    }
}
