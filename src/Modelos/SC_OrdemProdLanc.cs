/*
 * Records one production entry of an order, identified by the same IDORDEM and IDORDEMLANC pair
 * used in SC_OrdemBobinaRelac. It holds the line, operators, quantities, times and cost figures,
 * and carries display names next to the IDs they describe.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_OrdemProdLanc
    {
        public int IDORDEM { get; set; }
        public int IDORDEMLANC { get; set; }
        public int? IDLINHAPRODUTIVA { get; set; }
        public int? IDOPERADOR { get; set; }
        public int? IDOPERADORCOORD { get; set; }
        public int? IDINSULMOPAPEL { get; set; }
        /// <summary>
        /// The planned and spent times are strings here, whereas SC_LinhaProdutiva keeps
        /// HORASDISPONIVEIS as a TimeSpan?.
        /// </summary>
        public string TEMPOPREVISTO { get; set; }
        public string TEMPOGASTO { get; set; }
        public DateTime? DATAFIMPROD { get; set; }
        public decimal? QUANTIDADEPRODUZIDA { get; set; }
        public decimal? PESODESPERDICIO { get; set; }
        public string OBSERVACAO { get; set; }
        public int? VOLUMES { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public DateTime? DATAAPROPRIACAOCUSTO { get; set; }
        public string CODUSUARIOAPROPRIACAOCUSTO { get; set; }
        public decimal? VALORCUSTO { get; set; }
        public decimal? VALORGANHO { get; set; }
        /// <summary>
        /// Not nullable, so an unset value reads as 0 rather than null, unlike PESODESPERDICIO.
        /// </summary>
        public decimal PESOPAPELCONSUMIDO { get; set; }
        public int? IDPRODCAIXA { get; set; }
        public string NOMELINHAPRODUTIVA { get; set; }
        public string NOMEOPERADOR { get; set; }
        public string NOMECOORDENADOR { get; set; }
        public string NOMEINSUMO { get; set; }

        public DateTime? DATAINICIO { get; set; }
        public DateTime? DATAFIM { get; set; }

    }
}
