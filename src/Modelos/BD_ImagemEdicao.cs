namespace CamadaDados.Modelos
{
    /// <summary>
    /// Image stored for an edition.
    /// </summary>
    public class BD_ImagemEdicao
    {
        public int IDIMAGEM { get; set; }
        public int? IDEDICAO { get; set; }
        public byte[] IMAGEM { get; set; }
        public string DESCRICAO { get; set; }
    }
}
