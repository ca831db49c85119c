/*
 * Records fields for one IDMOV: a nullable CSTAT, CHNFE and VERAPLIC strings and a nullable
 * ISCONTINGENCIA flag; TRANSMITIDA and CSTATGRUPO are plain ints that read 0 until set.
 */
namespace CamadaDados.Modelos
{
    public class BD_EmissorRespostaEnvioNFe
    {

        public int? CSTAT { get; set; }

        public string CHNFE { get; set; }

        public string VERAPLIC { get; set; }

        public bool? ISCONTINGENCIA { get; set; }

        public int TRANSMITIDA { get; set; }

        public int CSTATGRUPO { get; set; }

        public string STATUSTRANSMISSAO { get; set; }

        public int IDMOV { get; set; }

    }
}
