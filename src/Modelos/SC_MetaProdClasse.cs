namespace CamadaDados.Modelos
{
    /// <summary>
    /// Seller target per product class, with the product class description.
    /// </summary>
    public class SC_MetaProdClasse
    {
        public int IDMETACLASSE { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDCLASSE { get; set; }
        public decimal VALORMETA { get; set; }
        public string DESCRICAOCLASSE { get; set; }
    }
}
