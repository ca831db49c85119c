/*
 * Row pairing an IDPROD and its product text with a nullable PRECO; IDCLIENTE here is a string.
 */
namespace CamadaDados.Modelos
{
    public class SC_PrecoEspecial
    {
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public int IDPROD { get; set; }
        public string IDCLIENTE { get; set; }
        public decimal? PRECO { get; set; }
    }
}
