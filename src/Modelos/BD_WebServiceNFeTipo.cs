namespace CamadaDados.Modelos
{
    /// <summary>
    /// Web service type.
    /// </summary>
    public class BD_WebServiceNFeTipo
    {
        public int IDTIPOWEBSERVICE { get; set; }
        public string DESCRICAO { get; set; }
    }
}
