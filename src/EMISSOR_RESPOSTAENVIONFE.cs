/*
 * Holds one status row per movement. CSTAT, ISCONTINGENCIA, TRANSMITIDA, CSTATGRUPO and
 * STATUSTRANSMISSAO repeat same-named, same-typed fields on EMISSOR_NOTAS.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_RESPOSTAENVIONFE
    {
        public Nullable<int> CSTAT { get; set; }
        public string CHNFE { get; set; }
        public string VERAPLIC { get; set; }
        public Nullable<bool> ISCONTINGENCIA { get; set; }
        public int TRANSMITIDA { get; set; }
        public int CSTATGRUPO { get; set; }
        public string STATUSTRANSMISSAO { get; set; }
        public int IDMOV { get; set; }
    }
}
