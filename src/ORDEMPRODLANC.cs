/*
 * Records one entry against a production order, keyed by IDORDEM plus IDORDEMLANC, with line,
 * operator, coordinator and paper keys, time and quantity figures, and cost fields. It owns its
 * ORDEMBOBINARELAC and TEMPOPRODUCAO sets, and both start empty.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public class ORDEMPRODLANC
    {
        public ORDEMPRODLANC()
        {
            this.ORDEMBOBINARELAC = new HashSet<ORDEMBOBINARELAC>();
            this.TEMPOPRODUCAO = new HashSet<TEMPOPRODUCAO>();
        }
    
        /// <summary>
        /// ORDEMBOBINARELAC repeats IDORDEM and IDORDEMLANC, so its rows refer back to this entry
        /// by that pair.
        /// </summary>
        public int IDORDEM { get; set; }
        public int IDORDEMLANC { get; set; }
        public Nullable<int> IDLINHAPRODUTIVA { get; set; }
        public Nullable<int> IDOPERADOR { get; set; }
        public Nullable<int> IDOPERADORCOORD { get; set; }
        public Nullable<int> IDINSULMOPAPEL { get; set; }
        /// <summary>
        /// TEMPOPREVISTO and TEMPOGASTO are strings, not TimeSpan values, so any arithmetic on them
        /// requires parsing first.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }
        public string TEMPOGASTO { get; set; }
        public Nullable<System.DateTime> DATAFIMPROD { get; set; }
        public Nullable<decimal> QUANTIDADEPRODUZIDA { get; set; }
        public Nullable<decimal> PESODESPERDICIO { get; set; }
        public string OBSERVACAO { get; set; }
        public Nullable<int> VOLUMES { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        /// <summary>
        /// The cost appropriation date, user code and VALORCUSTO are separate nullable fields, and
        /// nothing here sets one when another is set.
        /// </summary>
        public Nullable<System.DateTime> DATAAPROPRIACAOCUSTO { get; set; }
        public string CODUSUARIOAPROPRIACAOCUSTO { get; set; }
        public Nullable<decimal> VALORCUSTO { get; set; }
        public Nullable<decimal> VALORGANHO { get; set; }
        /// <summary>
        /// PESOPAPELCONSUMIDO is the only non-nullable measure in this class, so it reads 0 rather
        /// than null when unset.
        /// </summary>
        public decimal PESOPAPELCONSUMIDO { get; set; }
    
        public virtual LINHAPRODUTIVA LINHAPRODUTIVA { get; set; }
        public virtual ICollection<ORDEMBOBINARELAC> ORDEMBOBINARELAC { get; set; }
        public virtual PRODUTO PRODUTO { get; set; }
        /// <summary>
        /// Two OPERADOR references sit beside the two operator keys, IDOPERADOR and
        /// IDOPERADORCOORD.
        /// </summary>
        public virtual OPERADOR OPERADOR { get; set; }
        public virtual OPERADOR OPERADOR1 { get; set; }
        public virtual ICollection<TEMPOPRODUCAO> TEMPOPRODUCAO { get; set; }
    }
}
