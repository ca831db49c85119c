namespace CamadaDados.Modelos
{
    /// <summary>
    /// Complementary information, one row per movement.
    /// </summary>
    public class BD_EmissorInfCpl
    {
        public string infCpl { get; set; }
        public int IDMOV { get; set; }
    }
}
