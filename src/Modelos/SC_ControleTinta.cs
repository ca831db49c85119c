/*
 * Plain data holder with no logic, keyed by IDORDEM. It joins nullable ids and dates with
 * descriptive strings such as NOMEEDICAO, TINTAS and NOMELINHAPRODUTIVA.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_ControleTinta
    {

        #region [Propriedades de Banco de Dados]

        public int IDORDEM { get; set; }
        public int? IDEDICAO { get; set; }
        public int? IDSTATUSORDEM { get; set; }
        public int? IDLINHAPRODUTIVA { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAINICIOPROD { get; set; }
        public decimal? QUANTIDADEAPRODUZIR { get; set; }

        public string NOMEEDICAO { get; set; }
        public string TINTAS { get; set; }
        public string NOMELINHAPRODUTIVA { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public string DESCTINTA { get; set; }
        public string DESCNIVELGASTO { get; set; }
        /// <summary>
        /// IDTINTA is a plain int, so when unset it reads 0, whereas IDNIVELGASTO reads null.
        /// </summary>
        public int IDTINTA { get; set; }
        public int? IDNIVELGASTO { get; set; }
        #endregion
    }
}
