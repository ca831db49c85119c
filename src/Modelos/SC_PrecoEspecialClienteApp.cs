namespace CamadaDados.Modelos
{
    /// <summary>
    /// Special price of a product for a client, with the client's seller, for the app.
    /// </summary>
    public class SC_PrecoEspecialClienteApp
    {
        public int? IDVEN { get; set; }
        public int IDPROD { get; set; }
        public string IDCLIENTE { get; set; }
        public decimal? PRECO { get; set; }
    }
}
