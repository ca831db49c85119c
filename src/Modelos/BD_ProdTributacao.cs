/*
 * Plain data holder; USATRIBICMS is plain bool, unlike the nullable ATIVO.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdTributacao
    {
        public int IDPRODTRIBUTACAO { get; set; }

        public string DESCRICAO { get; set; }

        public bool? ATIVO { get; set; }

        public bool USATRIBICMS { get; set; }

    }
}
