namespace CamadaDados.Modelos
{
    /// <summary>
    /// Web service address by issuer UF, type, version and environment.
    /// </summary>
    public class BD_WebServiceNFe
    {
        public string UFEMITENTE { get; set; }
        public int IDTIPOWEBSERVICE { get; set; }
        public string VERSAO { get; set; }
        public bool ISAMBIENTEPRODUCAO { get; set; }
        public string ENDERECOURL { get; set; }
    }
}
