/*
 * Holds plain values; IDPARAMS and IDCAIXA are non-nullable ints, while IDEMP and IDCAIXAPADRAO
 * are nullable, next to two name strings.
 */
namespace CamadaDados.Modelos
{
    public class SC_CaixaPadrao
    {
        public int IDPARAMS { get; set; }
        public int? IDEMP { get; set; }
        public string NOMEEMPRESA { get; set; }
        public int IDCAIXA { get; set; }
        public int? IDCAIXAPADRAO { get; set; }
        public string DESCRICAOCAIXA { get; set; }
    }
}
