/*
 * Plain data holder with required IDTEMPOPROD and IDTEMPOPRODTIPO ids, plus nullable dates, ids
 * and an ISGERAL flag.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_TempoProducao
    {
        #region[Atributos]
        public int IDTEMPOPROD { get; set; }
        public int IDTEMPOPRODTIPO { get; set; }
        public DateTime? DATAINICIO { get; set; }
        public DateTime? DATAFIM { get; set; }
        public string OBSERVACAO { get; set; }
        public int? IDLINHAPRODUTIVA { get; set; }
        public string CODUSUARIOCRICAO { get; set; }
        public int? IDTEMPOPRODGERAL { get; set; }
        public int? IDORDEM { get; set; }
        public int? IDORDEMLANC { get; set; }
        public bool? ISGERAL { get; set; }
        /// <summary>
        /// TEMPOPREVISTO is kept as text rather than a TimeSpan, so any arithmetic on it needs
        /// parsing first.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }
        #endregion
    }
}
