/*
 * Declares one half of the partial SC_OrdemProducao as a plain property bag with no logic of its
 * own. IDORDEM is the only non-nullable member, so an unset key reads as 0 rather than null. The
 * other half of the class reads QUANTIDADEPROD, PRECOUNIMEDIO and PESOLIQUIDO to derive values, so
 * a null here turns those derived results into null.
 */
using System;

namespace CamadaDados.Modelos
{
    public partial class SC_OrdemProducao
    {
        public int IDORDEM { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public Nullable<int> IDPROD { get; set; }
        public Nullable<int> IDEDICAO { get; set; }
        public Nullable<int> IDLINHAPRODUTIVA { get; set; }
        public string NUMEROORDEM { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public Nullable<System.DateTime> DATALIMITEBAIXA { get; set; }
        public Nullable<System.DateTime> DATAINICIOPROD { get; set; }
        public Nullable<System.DateTime> DATAFIMPROD { get; set; }
        /// <summary>
        /// Durations are kept as strings, and no code in this class parses them or does arithmetic
        /// on them.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }
        public string TEMPOGASTO { get; set; }
        /// <summary>
        /// The derived totals of this class do not use this planned quantity; VALORORDEM and
        /// PESOORDEM multiply QUANTIDADEPROD instead.
        /// </summary>
        public Nullable<decimal> QUANTIDADEAPRODUZIR { get; set; }
        public Nullable<decimal> QUANTIDADEPROD { get; set; }
        public Nullable<int> VOLUMES { get; set; }
        public Nullable<decimal> PESODESPERDICIO { get; set; }
        public string NUMEROSPEDIDOS { get; set; }
        public Nullable<int> IDINSUMOPAPEL { get; set; }
        public Nullable<int> IDOPERADOR { get; set; }
        public Nullable<int> IDOPERADORCOORD { get; set; }
        public Nullable<decimal> PRECOUNIMEDIO { get; set; }
        public string OBSERVACAO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public string CODUSUARIOBAIXA { get; set; }
        public Nullable<int> IDSTATUSORDEM { get; set; }
        public Nullable<int> IDSTATUSSEPCLICHE { get; set; }
        public string TEMPOPREVISTOTOTAL { get; set; }
        public string DESCSTATUSORDEM { get; set; }
    }
}
