namespace CamadaDados.Modelos
{
    /// <summary>
    /// Pairs a quote (origin) with an order (destination); IDDESTINONOTA may be null.
    /// </summary>
    public class BD_MovRelacOrc
    {
        public int IDORIGEM { get; set; }
        public int IDDESTINO { get; set; }
        public int? IDDESTINONOTA { get; set; }
    }
}
