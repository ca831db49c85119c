namespace CamadaDados.Modelos
{
    /// <summary>
    /// Ink used by an edition; IDNIVELGASTO may be null.
    /// </summary>
    public class BD_EdicaoTinta
    {
        public int IDEDICAO { get; set; }
        public int IDTINTA { get; set; }
        public int? IDNIVELGASTO { get; set; }
    }
}
