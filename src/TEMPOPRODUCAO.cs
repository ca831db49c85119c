/*
 * Maps one timed production record. It has a required type (IDTEMPOPRODTIPO), optional start and
 * end dates, an optional production line and order launch, and free-text notes.
 */
namespace CamadaDados
{
    using System;
    using System.Collections.Generic;
    
    public partial class TEMPOPRODUCAO
    {
        public int IDTEMPOPROD { get; set; }
        public int IDTEMPOPRODTIPO { get; set; }
        /// <summary>
        /// Both dates are nullable, so a record can lack either end.
        /// </summary>
        public Nullable<System.DateTime> DATAINICIO { get; set; }
        public Nullable<System.DateTime> DATAFIM { get; set; }
        public string OBSERVACAO { get; set; }
        public Nullable<int> IDLINHAPRODUTIVA { get; set; }
        public string CODUSUARIOCRICAO { get; set; }
        public Nullable<int> IDTEMPOPRODGERAL { get; set; }
        public Nullable<int> IDORDEM { get; set; }
        public Nullable<int> IDORDEMLANC { get; set; }
        public Nullable<bool> ISGERAL { get; set; }
        /// <summary>
        /// Planned time is kept as text here, as in TEMPOPRODUCAOTIPO, not as a number or TimeSpan.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }
    
        public virtual TEMPOPRODUCAOTIPO TEMPOPRODUCAOTIPO { get; set; }
        public virtual LINHAPRODUTIVA LINHAPRODUTIVA { get; set; }
        public virtual ORDEMPRODLANC ORDEMPRODLANC { get; set; }
    }
}
