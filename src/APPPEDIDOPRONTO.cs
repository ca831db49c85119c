/*
 * Pairs an integer PRONTO value with a DESCRICAO text and has no logic.
 */
namespace CamadaDados
{
    public partial class APPPEDIDOPRONTO
    {
        public int PRONTO { get; set; }
        public string DESCRICAO { get; set; }
    }
}
