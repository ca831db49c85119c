namespace CamadaDados.Modelos
{
    /// <summary>
    /// Links an order item to a production order.
    /// </summary>
    public class BD_OrdemRelac
    {
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDORDEM { get; set; }
    }
}
