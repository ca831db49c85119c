/*
 * Plain data holder whose key, CODFORMAFISCAL, is a string, not a number.
 */
namespace CamadaDados.Modelos
{
    public class BD_ProdFormaFiscal
    {
        public string CODFORMAFISCAL { get; set; }

        public string DESCRICAO { get; set; }
    }
}
