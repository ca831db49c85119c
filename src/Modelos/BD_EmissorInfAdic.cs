namespace CamadaDados.Modelos
{
    /// <summary>
    /// Additional information for the tax authority, one row per movement.
    /// </summary>
    public class BD_EmissorInfAdic
    {
        public string infAdFisco { get; set; }
        public int IDMOV { get; set; }
    }
}
