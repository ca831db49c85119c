/*
 * Holds a nullable QUANTIDADE for one IDORC and IDSEQITEM line with its IDPROD and IDEDICAO;
 * nothing is computed.
 */
using System.Web;


namespace CamadaDados.Modelos
{
    public class BD_OrcamentoEstoqueBobina
    {
        public int IDORC { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public decimal? QUANTIDADE { get; set; }
    }
}
