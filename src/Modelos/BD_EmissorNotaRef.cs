/*
 * Pairs a refNFe string with two integer ids, IDMOVDEVOLUCAO and IDMOVORIGEM; nothing is computed.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorNotaRef
    {

        public string refNFe { get; set; }

        public int IDMOVDEVOLUCAO { get; set; }

        public int IDMOVORIGEM { get; set; }

    }
}
