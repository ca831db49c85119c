namespace CamadaDados.Modelos
{
    /// <summary>
    /// ISS rate for a service and city.
    /// </summary>
    public class BD_TribISS
    {
        public int IDTRIBSERVICO { get; set; }
        public int IDCIDADE { get; set; }
        public decimal ALIQISS { get; set; }
    }
}
