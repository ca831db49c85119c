namespace CamadaDados.Modelos
{
    /// <summary>
    /// Seller target per client segment, with the client segment description.
    /// </summary>
    public class SC_MetaClienteSegmento
    {
        public int IDMETASEGMENTO { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDSEGMENTO { get; set; }
        public decimal VALORMETA { get; set; }
        public string DESCRICAOSEGMENTO { get; set; }
    }
}
