/*
 * Holds one listing row per movement: IDMOV beside a separate IDNOTA, dates, location, totals and
 * status fields. Several values come in pairs of a value and its text form (ISEXPORTADO with
 * ISEXPORTADODESCR, ISIMPRESSO with ISIMPRESSODESCR, ITINERANTE with DESCITINERANTE, TIPOTRANSP
 * with TIPOTRANSPDESC). Code that changes one half of a pair should keep the other in step.
 */
namespace CamadaDados
{
    using System;
    
    public partial class EMISSOR_NOTAS
    {
        public int IDMOV { get; set; }
        /// <summary>
        /// Código and Migração are valid C# identifiers with non-ASCII letters and must be spelled
        /// exactly, accents included, wherever they are referenced.
        /// </summary>
        public Nullable<int> Código { get; set; }
        public string Cliente { get; set; }
        public string Nota { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public Nullable<System.DateTime> Entrega { get; set; }
        public string UF { get; set; }
        public string CIDADE { get; set; }
        public Nullable<decimal> VALORLIQUIDO { get; set; }
        public Nullable<decimal> PESO { get; set; }
        public Nullable<int> VOLUMES { get; set; }
        public string Migração { get; set; }
        public Nullable<bool> MOVIMPRESSO { get; set; }
        public string STATUS { get; set; }
        public string CHAVE { get; set; }
        public string SERIE { get; set; }
        public Nullable<int> IDMOVFLAN { get; set; }
        public bool FATURA { get; set; }
        public Nullable<int> CSTAT { get; set; }
        public int TRANSMITIDA { get; set; }
        public int CSTATGRUPO { get; set; }
        public string STATUSTRANSMISSAO { get; set; }
        public Nullable<bool> ISCONTINGENCIA { get; set; }
        public string ISEXPORTADODESCR { get; set; }
        public Nullable<bool> ISEXPORTADO { get; set; }
        public string ISIMPRESSODESCR { get; set; }
        public Nullable<bool> ISIMPRESSO { get; set; }
        public int TIPOTRANSP { get; set; }
        public string TIPOTRANSPDESC { get; set; }
        public bool ITINERANTE { get; set; }
        public string DESCITINERANTE { get; set; }
        public int IDNOTA { get; set; }
        public Nullable<bool> ISDEVOLUCAO { get; set; }
    }
}
