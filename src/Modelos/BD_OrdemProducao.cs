/*
 * Plain settable data holder with no logic; IDORDEM is the only non-nullable property, so every
 * other field can read null when unset.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_OrdemProducao
    {
        public int IDORDEM { get; set; }

        public int? IDCLIENTE { get; set; }

        public int? IDPROD { get; set; }

        public int? IDEDICAO { get; set; }

        public int? IDLINHAPRODUTIVA { get; set; }

        public string NUMEROORDEM { get; set; }

        public DateTime? DATACRIACAO { get; set; }

        public DateTime? DATALIMITEBAIXA { get; set; }

        public DateTime? DATAINICIOPROD { get; set; }

        public DateTime? DATAFIMPROD { get; set; }

        /// <summary>
        /// The three time fields are free strings, so no format, and no sum linking TEMPOPREVISTO,
        /// TEMPOGASTO and TEMPOPREVISTOTOTAL, is enforced here.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }

        public string TEMPOGASTO { get; set; }

        public decimal? QUANTIDADEAPRODUZIR { get; set; }

        public decimal? QUANTIDADEPROD { get; set; }

        public int? VOLUMES { get; set; }

        public decimal? PESODESPERDICIO { get; set; }

        /// <summary>
        /// A single string, not a list; any separation of several values within it is up to the
        /// code that fills it.
        /// </summary>
        public string NUMEROSPEDIDOS { get; set; }

        public int? IDINSUMOPAPEL { get; set; }

        public int? IDOPERADOR { get; set; }

        public int? IDOPERADORCOORD { get; set; }

        public decimal? PRECOUNIMEDIO { get; set; }

        public string OBSERVACAO { get; set; }

        public string CODUSUARIOCRIACAO { get; set; }

        public string CODUSUARIOBAIXA { get; set; }

        public int? IDSTATUSORDEM { get; set; }
        
        public int? IDSTATUSSEPCLICHE { get; set; }

        public string TEMPOPREVISTOTOTAL { get; set; }

    }
}
