/*
 * Pairs an IDLOCALESTOQUE with its DESCRICAO text; no logic.
 */
namespace CamadaDados.Modelos
{
    public class BD_LocalEstoque
    {
        public int IDLOCALESTOQUE { get; set; }

        public string DESCRICAO { get; set; }
    }
}
