namespace CamadaDados.Modelos
{
    /// <summary>
    /// Target value for one product class within a seller's target.
    /// </summary>
    public class BD_MetaProdClasse
    {
        public int IDMETACLASSE { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDCLASSE { get; set; }
        public decimal VALORMETA { get; set; }
    }
}
