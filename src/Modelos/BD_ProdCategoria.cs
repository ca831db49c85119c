/*
 * Plain data holder; ATIVO may be null, while the three IS flags are plain bool and read false
 * when unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdCategoria
    {
        public int IDCATEGORIA { get; set; }

        public string DESCRICAO { get; set; }

        public bool? ATIVO { get; set; }

        public bool ISINSUMOCAIXA { get; set; }

        public bool ISINSUMOPAPEL { get; set; }

        public bool ISCONFERENCIAVOLUME { get; set; }
    }
}
