/*
 * Holds one item row plus product display fields; DESCTIPO and IDEDICAO are derived on each read
 * from IDTIPO and CLICHE.
 */
using System;
using System.Web;

namespace CamadaDados.Modelos
{
    public class SC_RequisicaoItem
    {
        public string NOMEEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public decimal? MULTIPLO { get; set; }
        public short? IDTIPO { get; set; }
        public String DESCTIPO
        {
            get
            {
                // Only an IDTIPO of exactly 0 gives "Requisição"; 1, any other value and null all
                // give "Devolução", because a null short? never equals 0.
                return (IDTIPO == 0) ? "Requisição" : "Devolução";
            }
        }

        public int IDREQUISICAO { get; set; }
        public int IDREQUISICAOITEM { get; set; }
        public int? IDPROD { get; set; }
        public string CLICHE { get; set; }
        /// <summary>
        /// Same parsing as BD_RequisicaoItem: a null CLICHE gives 0, and non-numeric text throws
        /// FormatException.
        /// </summary>
        public int IDEDICAO { get { return Convert.ToInt32(CLICHE); } }
        public decimal? QUANTSOLICITADA { get; set; }
        public decimal? QUANTRECEBIDA { get; set; }
    }
}
