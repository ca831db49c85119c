/*
 * Two price holders keyed by IDEMP and IDPROD. SC_PrecoProdutoFranquia adds company and product
 * name strings, while BD_PrecoProdutoFranquia carries only the keys and PRECOFRANQUIA, which reads
 * 0 when unset.
 */
namespace CamadaDados.Modelos
{
    public class SC_PrecoProdutoFranquia
    {
        public string NOMEEMPRESA { get; set; }
        public string NOMEPRODUTO { get; set; }
        public int IDEMP { get; set; }
        public int IDPROD { get; set; }

        public decimal PRECOFRANQUIA { get; set; }

        public SC_PrecoProdutoFranquia()
        {



        }


    }

    public class BD_PrecoProdutoFranquia
    {
        public int IDEMP { get; set; }
        public int IDPROD { get; set; }

        public decimal PRECOFRANQUIA { get; set; }

        public BD_PrecoProdutoFranquia()
        {


        }


    }



}
