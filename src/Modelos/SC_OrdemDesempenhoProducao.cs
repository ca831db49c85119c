/*
 * Data holder keyed by IDORDEM, holding weights, quantities and values. Its only logic is
 * PERDAPERC, which gives PESODESPERDICIO as a percentage of PESOPRODUZIDO.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_OrdemDesempenhoProducao
    {
        #region [Propriedades de Banco de Dados]
        public string NOMELINHAPRODUTIVA { get; set; }

        public int? IDOPERADORLINHAPROD { get; set; }

        public int? IDOPERADORCOORDLINHAPROD { get; set; }

        /// <summary>
        /// HORASDISPONIVEIS is a TimeSpan?, unlike TEMPOPREVISTO, which is held as a string.
        /// </summary>
        public TimeSpan? HORASDISPONIVEIS { get; set; }

        public int IDORDEM { get; set; }
        public int? IDCLIENTE { get; set; }
        public int? IDPROD { get; set; }
        public int? IDEDICAO { get; set; }
        public int? IDLINHAPRODUTIVA { get; set; }
        public string NUMEROSPEDIDOS { get; set; }
        public string TEMPOPREVISTO { get; set; }
        public DateTime? DATAFIMPROD { get; set; }
        public int? IDORDEMLANC { get; set; }
        public int? VOLUMES { get; set; }
        public decimal? PESODESPERDICIO { get; set; }
        public decimal? QUANTIDADEPRODUZIDA { get; set; }
        public decimal? PESOPRODUZIDO { get; set; }
        public decimal? VALORPRODUZIDO { get; set; }
        public decimal? VALORCUSTO { get; set; }

        public decimal? PERDAPERC
        {
            get
            {
                int Cem = 100;
                // A PESOPRODUZIDO of exactly 0 gives 100 instead of dividing by zero. A null
                // PESOPRODUZIDO or PESODESPERDICIO makes the result null through lifted
                // arithmetic.
                if(PESOPRODUZIDO == 0)
                {
                    return Cem * 1;
                }
                else
                {
                    // For example, PESODESPERDICIO 2.5 and PESOPRODUZIDO 50 give 100 * 0.05 = 5.
                    return Cem * (PESODESPERDICIO / PESOPRODUZIDO);
                }
            }
        }

        #endregion
    }
}
