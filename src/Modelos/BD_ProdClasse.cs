/*
 * Plain data holder; every property but IDCLASSE can be null, so each IS flag has three states:
 * true, false or unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdClasse
    {
        public int IDCLASSE { get; set; }

        public string DESCRICAO { get; set; }

        public decimal? COMISSAO { get; set; }

        public bool? ATIVO { get; set; }

        public bool? ISBALCAO { get; set; }

        public bool? ISCOMERCIAL { get; set; }

        public bool? ISCOMLOGO { get; set; }

        public bool? ISPADRAO { get; set; }

    }
}
