/*
 * Holds a production order: customer, product, edition and line keys, an order number, creation,
 * deadline and production dates, planned and actual times, quantities, waste weight, operator,
 * coordinator and status keys. Its ORDEMRELAC set ties the order to order items and starts empty.
 * ORDEMPRODLANC entries refer back through IDORDEM, although this class keeps no collection of
 * them.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class ORDEMPRODUCAO
    {
        public ORDEMPRODUCAO()
        {
            this.ORDEMRELAC = new HashSet<ORDEMRELAC>();
        }
    
        /// <summary>
        /// IDORDEM is a plain int, so a new order holds 0 until the key is set.
        /// </summary>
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
        /// TEMPOPREVISTO, TEMPOGASTO and TEMPOPREVISTOTOTAL are strings, so they must be parsed
        /// before any comparison or sum.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }
        public string TEMPOGASTO { get; set; }
        /// <summary>
        /// Both quantities are nullable and independent, and nothing here compares the produced
        /// amount with the planned one.
        /// </summary>
        public Nullable<decimal> QUANTIDADEAPRODUZIR { get; set; }
        public Nullable<decimal> QUANTIDADEPROD { get; set; }
        public Nullable<int> VOLUMES { get; set; }
        public Nullable<decimal> PESODESPERDICIO { get; set; }
        /// <summary>
        /// NUMEROSPEDIDOS is a single string, separate from the ORDEMRELAC rows that also tie the
        /// order to orders, and nothing here keeps the two in agreement.
        /// </summary>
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
        public Nullable<System.DateTime> DATARECEBIMENTOCYREL { get; set; }
    
        public virtual ICollection<ORDEMRELAC> ORDEMRELAC { get; set; }
        public virtual LINHAPRODUTIVA LINHAPRODUTIVA { get; set; }
        public virtual ORDEMPRODSTATUS ORDEMPRODSTATUS { get; set; }
        public virtual SEPARACAOCLICHESTATUS SEPARACAOCLICHESTATUS { get; set; }
        public virtual EDICAO EDICAO { get; set; }
        /// <summary>
        /// OPERADOR and COORDENADOR are both OPERADOR references, sitting beside IDOPERADOR and
        /// IDOPERADORCOORD.
        /// </summary>
        public virtual OPERADOR OPERADOR { get; set; }
        public virtual OPERADOR COORDENADOR { get; set; }
    }
}
