namespace CamadaDados.Modelos
{
    /// <summary>
    /// Client, product and edition combination for the reel control, once per combination.
    /// </summary>
    public class SC_ClienteProdEdicaoControleBob
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public int? IDARQUIVOCLIENTE { get; set; }
        public string NOMEEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
    }
}
