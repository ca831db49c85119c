/*
 * Client type lookup. Its DESCRICAO is shown through UN_ClienteEAlvo.DESCTIPO, and each type also
 * carries a DIFAL value with DIFALORIGEM and DIFALDESTINO decimals.
 */
#pragma warning disable 1591

namespace CamadaDados.Modelos
{
    public class BD_ClienteTipo
    {
        public int IDCLIENTETIPO { get; set; }
        public string DESCRICAO { get; set; }
        public string DESCRICAOAUX { get; set; }
        public short? DIFAL { get; set; }
        public decimal? DIFALORIGEM { get; set; }
        public decimal? DIFALDESTINO { get; set; }
        public bool? ATIVO { get; set; }
        public bool? ISFIMREVENDA { get; set; }




    }
}
