/*
 * Plain settable data holder with no logic or validation; every property is stored exactly as
 * assigned.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_OrdemProdLanc
    {
        public int IDORDEM { get; set; }

        public int IDORDEMLANC { get; set; }

        public int? IDLINHAPRODUTIVA { get; set; }

        public int? IDOPERADOR { get; set; }

        public int? IDOPERADORCOORD { get; set; }

        public int? IDINSULMOPAPEL { get; set; }

        /// <summary>
        /// Held as free text, so nothing here checks a time format or compares it with TEMPOGASTO.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }

        public string TEMPOGASTO { get; set; }

        public DateTime? DATAFIMPROD { get; set; }

        public decimal? QUANTIDADEPRODUZIDA { get; set; }

        public decimal? PESODESPERDICIO { get; set; }

        public string OBSERVACAO { get; set; }

        public int? VOLUMES { get; set; }

        public string CODUSUARIOCRIACAO { get; set; }

        public DateTime? DATAAPROPRIACAOCUSTO { get; set; }

        public string CODUSUARIOAPROPRIACAOCUSTO { get; set; }

        public decimal? VALORCUSTO { get; set; }

        public decimal? VALORGANHO { get; set; }

        /// <summary>
        /// Not nullable, unlike the other amounts: an unset value reads as 0 rather than null.
        /// </summary>
        public decimal PESOPAPELCONSUMIDO { get; set; }
    }
}
