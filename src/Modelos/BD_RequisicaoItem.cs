/*
 * Holds one item row with nullable quantities; IDEDICAO has no storage of its own and is parsed
 * from CLICHE on each read.
 */
using System;
using System.Web;

namespace CamadaDados.Modelos
{
    public class BD_RequisicaoItem
    {
        public int IDREQUISICAO { get; set; }
        public int IDREQUISICAOITEM { get; set; }
        public int? IDPROD { get; set; }
        public string CLICHE { get; set; }
        /// <summary>
        /// Convert.ToInt32 turns a null CLICHE into 0 and "15" into 15, and throws FormatException
        /// on text that is not an integer.
        /// </summary>
        public int IDEDICAO { get { return Convert.ToInt32(CLICHE); } }
        public decimal? QUANTSOLICITADA { get; set; }
        public decimal? QUANTRECEBIDA { get; set; }
    }
}
