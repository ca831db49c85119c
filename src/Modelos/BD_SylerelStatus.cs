namespace CamadaDados.Modelos
{
    /// <summary>
    /// Status of an edition's plate (cyrel).
    /// </summary>
    public class BD_SylerelStatus
    {
        public int IDSTATUSCYREL { get; set; }
        public string DESCRICAO { get; set; }
    }
}
