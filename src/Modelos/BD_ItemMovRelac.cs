namespace CamadaDados.Modelos
{
    /// <summary>
    /// Links one item of an origin movement to one item of a destination movement.
    /// </summary>
    public class BD_ItemMovRelac
    {
        public int IDRELACITEM { get; set; }
        public int IDMOVORIGEM { get; set; }
        public int IDSEQITEMORIGEM { get; set; }
        public int IDMOVDESTINO { get; set; }
        public int IDSEQITEMDESTINO { get; set; }
    }
}
