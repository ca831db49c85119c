namespace CamadaDados.Modelos
{
    /// <summary>
    /// Ink of an edition with the ink and usage level descriptions.
    /// </summary>
    public class SC_EdicaoTinta
    {
        public string DESCTINTA { get; set; }
        public string DESCNIVELGASTO { get; set; }
        public int IDEDICAO { get; set; }
        public int IDTINTA { get; set; }
        public int? IDNIVELGASTO { get; set; }
    }
}
