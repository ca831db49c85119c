/*
 * Plain data holder; IDCATEGORIA may be null, and ISBOBINA is plain bool, reading false when
 * unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdSubCategoria
    {
        public int IDSUBCATEGORIA { get; set; }

        public int? IDCATEGORIA { get; set; }

        public string DESCRICAO { get; set; }

        public decimal? COMISSAO { get; set; }

        public bool? ATIVO { get; set; }

        public bool ISBOBINA { get; set; }
    }
}
