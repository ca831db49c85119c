/*
 * Pairs an IDRAMOATIVIDADE with CODCFOP and NATUREZAOPERACAO text under its own IDTRIBCFOPCTRC.
 */
namespace CamadaDados.Modelos
{
    public class BD_CTRCEmitidoTributacaoCFOP
    {
        public int IDTRIBCFOPCTRC { get; set; }
        public int IDRAMOATIVIDADE { get; set; }
        public string CODCFOP { get; set; }
        public string NATUREZAOPERACAO { get; set; }
    }
}
