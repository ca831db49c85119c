/*
 * Holds one ZZCTRC row: company and lancamento ids, CODTRA, IDPRD, PRECOUNITARIO, emission and
 * creation dates, NUMCTRC and IDNAT. It also holds five Base, Aliq and Valor groups, then STATUS
 * and ORIGEM. All fields are plain settable properties with no checks.
 */
using System;

namespace CamadaDados
{
    public partial class ZZCTRC
    {
        public Nullable<int> IDEMP { get; set; }
        /// <summary>
        /// CODCOLIGADA and IDCTRC are the only non-nullable members, so they hold 0 on a new
        /// instance while every other member starts null.
        /// </summary>
        public int CODCOLIGADA { get; set; }
        public int IDCTRC { get; set; }
        public Nullable<int> IDLAN { get; set; }
        public string CODTRA { get; set; }
        public Nullable<int> IDPRD { get; set; }
        public Nullable<decimal> PRECOUNITARIO { get; set; }
        public Nullable<System.DateTime> DATAEMISSAO { get; set; }
        public Nullable<System.DateTime> DATACRIACAO { get; set; }
        public string NUMCTRC { get; set; }
        public string IDNAT { get; set; }
        /// <summary>
        /// Each group of Base, Aliq and Valor (COFINS, PIS, ICMS, ICMSST, ISS) is stored as given.
        /// The class neither computes Valor nor checks it against the other two.
        /// </summary>
        public Nullable<decimal> BaseCOFINS { get; set; }
        public Nullable<decimal> AliqCOFINS { get; set; }
        public Nullable<decimal> ValorCOFINS { get; set; }
        public Nullable<decimal> BasePIS { get; set; }
        public Nullable<decimal> AliqPIS { get; set; }
        public Nullable<decimal> ValorPIS { get; set; }
        public Nullable<decimal> BaseICMS { get; set; }
        public Nullable<decimal> AliqICMS { get; set; }
        public Nullable<decimal> ValorICMS { get; set; }
        public Nullable<decimal> BaseICMSST { get; set; }
        public Nullable<decimal> AliqICMSST { get; set; }
        public Nullable<decimal> ValorICMSST { get; set; }
        public Nullable<decimal> BaseISS { get; set; }
        public Nullable<decimal> AliqISS { get; set; }
        public Nullable<decimal> ValorISS { get; set; }
        public string STATUS { get; set; }
        /// <summary>
        /// ORIGEM is a nullable short, so comparisons against a number are false when it is null.
        /// </summary>
        public Nullable<short> ORIGEM { get; set; }
    }
}
