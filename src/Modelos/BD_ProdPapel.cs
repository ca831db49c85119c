/*
 * Plain data holder: integer IDPAPEL, a description and a nullable ATIVO flag.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdPapel
    {
        public int IDPAPEL { get; set; }

        public string DESCRICAO { get; set; }

        public bool? ATIVO { get; set; }
    }
}
