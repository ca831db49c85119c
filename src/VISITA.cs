/*
 * Represents one VISITA row. Seven key columns (IDCLIENTE, IDCLIENTEALVO, IDAGENDAVISITA,
 * IDTIPOVISITA, IDTIPORESUMO, IDVEN, CODUSUARIO) sit beside seven reference properties. Keys and
 * references are independent auto-properties, so setting one leaves the other untouched.
 */
using System;

namespace CamadaDados
{
    public partial class VISITA
    {
        public int IDVISITA { get; set; }
        /// <summary>
        /// DATA and HORARIO are separate nullable DateTime values. A filter such as `DATA &lt;
        /// limit` is false for a null DATA, so those rows drop out.
        /// </summary>
        public Nullable<System.DateTime> DATA { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        /// <summary>
        /// IDCLIENTEALVO is a string, while the other ids here are nullable ints.
        /// </summary>
        public string IDCLIENTEALVO { get; set; }
        public string NOMECONTATO { get; set; }
        public string DESCRICAO { get; set; }
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<System.DateTime> HORARIO { get; set; }
        public Nullable<int> IDAGENDAVISITA { get; set; }
        public Nullable<int> IDTIPOVISITA { get; set; }
        public Nullable<int> IDTIPORESUMO { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public string CODUSUARIO { get; set; }
        public virtual CLIENTE CLIENTE { get; set; }
        public virtual CLIENTEALVO CLIENTEALVO { get; set; }
        public virtual USUARIO USUARIO { get; set; }
        public virtual VENDEDOR VENDEDOR { get; set; }
        public virtual VISITAAGENDA VISITAAGENDA { get; set; }
        public virtual VISITATIPO VISITATIPO { get; set; }
        public virtual VISITATIPORESUMO VISITATIPORESUMO { get; set; }
    }
}
