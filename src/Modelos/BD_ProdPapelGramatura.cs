/*
 * Plain data holder; IDPAPEL and GRAMATURA are plain int and read 0 when unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdPapelGramatura
    {
        public int IDPAPELGRAMATURA { get; set; }

        public int IDPAPEL { get; set; }

        public int GRAMATURA { get; set; }

        public string DESCRICAO { get; set; }

        public bool? ATIVO { get; set; }
    }
}
