/*
 * Declares the stored half of SC_OrdemProducaoDetalhe as auto-properties only. It repeats the
 * order properties of SC_OrdemProducao and adds DATARECEBIMENTOCYREL, but the two classes share no
 * base type, so a property added to or changed in one is not reflected in the other. IDORDEM is
 * the only non-nullable member here.
 */
using System;

namespace CamadaDados.Modelos
{
    public partial class SC_OrdemProducaoDetalhe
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
        public string TEMPOPREVISTO { get; set; }
        public string TEMPOGASTO { get; set; }
        /// <summary>
        /// In this class the planned quantity, not QUANTIDADEPROD, drives PESOTOTAL and VALORTOTAL,
        /// unlike the totals of SC_OrdemProducao.
        /// </summary>
        public Nullable<decimal> QUANTIDADEAPRODUZIR { get; set; }
        public Nullable<decimal> QUANTIDADEPROD { get; set; }
        public Nullable<int> VOLUMES { get; set; }
        public Nullable<decimal> PESODESPERDICIO { get; set; }
        public string NUMEROSPEDIDOS { get; set; }
        public Nullable<int> IDINSUMOPAPEL { get; set; }
        public Nullable<int> IDOPERADOR { get; set; }
        public Nullable<int> IDOPERADORCOORD { get; set; }
        /// <summary>
        /// Per-unit price that VALORTOTAL multiplies by QUANTIDADEAPRODUZIR.
        /// </summary>
        public Nullable<decimal> PRECOUNIMEDIO { get; set; }
        public string OBSERVACAO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public string CODUSUARIOBAIXA { get; set; }
        public Nullable<int> IDSTATUSORDEM { get; set; }
        public Nullable<int> IDSTATUSSEPCLICHE { get; set; }
        public string TEMPOPREVISTOTOTAL { get; set; }
        /// <summary>
        /// The only member here with no counterpart in SC_OrdemProducao; it stays null when unset.
        /// </summary>
        public Nullable<System.DateTime> DATARECEBIMENTOCYREL { get; set; }
        public string DESCSTATUSORDEM { get; set; }
    }
}
