/*
 * Holds one entry tying an IDBOB to an IDMOV and IDITEM, classified by TIPORESERVA, with its
 * NUMEROMOV and status code.
 */
using System.Web;

namespace CamadaDados.Modelos
{
    public class SC_ReservaBobinaControle
    {
        #region Classes
        /// <summary>
        /// Values are fixed at 0 to 3, so they can be stored and compared as those integers;
        /// casting any other integer to this enum still succeeds and yields an unnamed value.
        /// </summary>
        public enum ENUMTIPORESERVA
        {
            OUTROS = 0,
            ORCAMENTO = 1,
            PEDIDO = 2,
            NOTA = 3,

        }
        #endregion Classes
        public string NUMEROMOV { get; set; }
        public string CODSTATUSMOV { get; set; }
        /// <summary>
        /// An instance that never sets this reads OUTROS, because that is the 0 value.
        /// </summary>
        public ENUMTIPORESERVA TIPORESERVA { get; set; }
        public int IDEMP { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int IDBOB { get; set; }
        public int IDMOV { get; set; }
        public int IDITEM { get; set; }
        public string MOVIMENTO { get; set; }
    }
}
