namespace CamadaDados.Modelos
{
    /// <summary>
    /// Target value for one product subcategory within a seller's target.
    /// </summary>
    public class BD_MetaProdSubCategoria
    {
        public int IDMETASUBCATEGORIA { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDSUBCATEGORIA { get; set; }
        public decimal VALORMETA { get; set; }
    }
}
