namespace CamadaDados.Modelos
{
    /// <summary>
    /// Ink usage level.
    /// </summary>
    public class BD_TintaNivelGasto
    {
        public int IDNIVELGASTO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
