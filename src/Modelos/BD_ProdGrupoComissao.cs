/*
 * Plain data holder; ATIVO here is plain bool, so it reads false when unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdGrupoComissao
    {
        public int IDGRUPOCOMISSAO { get; set; }

        public string DESCRICAO { get; set; }

        public decimal? PERCCOMISSAO { get; set; }

        public bool ATIVO { get; set; }


    }
}
