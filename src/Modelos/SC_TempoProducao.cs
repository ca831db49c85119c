/*
 * Plain data record for one timed production entry, holding start and end dates, line, order and
 * type details, plus an elapsed time derived from the two dates.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_TempoProducao
    {
        public Int32 IDTEMPOPROD { get; set; }
        public Int32 IDTEMPOPRODTIPO { get; set; }
        public DateTime? DATAINICIO { get; set; }
        public DateTime? DATAFIM { get; set; }
        public String OBSERVACAO { get; set; }
        public Int32? IDLINHAPRODUTIVA { get; set; }
        public String CODUSUARIOCRICAO { get; set; }
        public Int32? IDTEMPOPRODGERAL { get; set; }
        public Int32? IDORDEM { get; set; }
        public Int32? IDORDEMLANC { get; set; }
        public Boolean? ISGERAL { get; set; }
        public String TEMPOPREVISTO { get; set; }
        public String DESCTEMPOPRODUCAOTIPO { get; set; }
        public String NOMELINHAPRODUTIVA { get; set; }

        /// <summary>
        /// Returns end minus start, or null when either date is missing; start 08:00 and end 09:30
        /// give 1:30, and an end before the start gives a negative span.
        /// </summary>
        public TimeSpan? TEMPOGASTO
        {
            get
            {
                if (DATAFIM != null && DATAINICIO != null)
                {
                    return DATAFIM - DATAINICIO;
                }
                return null;
            }
        }
    }
}
