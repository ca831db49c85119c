namespace CamadaDados.Modelos
{
    /// <summary>
    /// Region record; IDREGIAO is a short.
    /// </summary>
    public class BD_DRegiao
    {
        public int CODCOLIGADA { get; set; }
        public short IDREGIAO { get; set; }
        public string CODREGIAO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
