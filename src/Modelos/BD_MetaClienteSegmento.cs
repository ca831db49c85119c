namespace CamadaDados.Modelos
{
    /// <summary>
    /// Target value for one customer segment within a seller's target.
    /// </summary>
    public class BD_MetaClienteSegmento
    {
        public int IDMETASEGMENTO { get; set; }
        public int IDMETAVENDEDOR { get; set; }
        public int IDSEGMENTO { get; set; }
        public decimal VALORMETA { get; set; }
    }
}
