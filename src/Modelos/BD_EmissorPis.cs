/*
 * Holds figures for one IDMOV and NSEQITMMOV pair: a CST code, a nullable base, rate and value,
 * and integer qBCProd and vAliqProd that read 0 when unset.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorPis
    {

        public string CST { get; set; }

        public decimal? vBC { get; set; }

        public decimal? pPIS { get; set; }

        public decimal? vPIS { get; set; }

        public int qBCProd { get; set; }

        public int vAliqProd { get; set; }

        public string TIPOPIS { get; set; }

        public int IDMOV { get; set; }

        public int NSEQITMMOV { get; set; }
    }
}
