/*
 * Plain data holder: an integer key, a description and a nullable active flag.
 */
namespace CamadaDados.Modelos
{
    public class BD_CentroCusto
    {
        public int IDCENTROCUSTO { get; set; }

        public string DESCRICAO { get; set; }

        public bool? ATIVO { get; set; }
    }
}
