/*
 * Represents a VISITAAGENDA row with key columns, optional date, time and value, and a VISITA
 * collection created empty in the constructor. Its CLIENTE, CLIENTEALVO, USUARIO, VENDEDOR and
 * VISITATIPO references are set independently of the matching columns.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados
{
    public partial class VISITAAGENDA
    {
        public VISITAAGENDA()
        {
            this.VISITA = new HashSet<VISITA>();
        }
    
        public int IDAGENDAVISITA { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public string IDCLIENTEALVO { get; set; }
        public string NOMECONTATO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<System.DateTime> HORARIO { get; set; }
        /// <summary>
        /// CODUSUARIOCRIACAO stands beside the USUARIO reference, and setting either one leaves the
        /// other as it is.
        /// </summary>
        public string CODUSUARIOCRIACAO { get; set; }
        public Nullable<int> IDTIPOVISITA { get; set; }
        /// <summary>
        /// ISPERIODICO is nullable, so `ISPERIODICO == true` is needed, and it treats null as
        /// false.
        /// </summary>
        public Nullable<bool> ISPERIODICO { get; set; }
    
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual CLIENTEALVO CLIENTEALVO { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual ICollection<VISITA> VISITA { get; set; }
        public virtual VISITATIPO VISITATIPO { get; set; }
    }
}
