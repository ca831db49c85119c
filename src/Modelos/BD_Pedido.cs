/*
 * Holds one record with nearly the same fields as BD_Orcamento, as plain auto-properties. It adds
 * IDSTATUSPROD, ISLIBERADOFATURAR and ISIPIBALCAOSUSPENSO and has no IDCLIENTEALVO or
 * ISADIANTAMENTO. Dates, totals and most ids are nullable; IDEMP, IDPED, IDNAT and IDTIPOMOV are
 * plain ints.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Pedido
    {
        #region Auto-Implemented Properties 


        public int IDEMP { get; set; }

        public int IDPED { get; set; }

        public int? IDCLIENTE { get; set; }

        public string SERIE { get; set; }

        /// <summary>
        /// NUMEROPED and SERIE are strings, so ordering them as text puts "10" before "9".
        /// </summary>
        public string NUMEROPED { get; set; }

        public string CODFORMAFISCAL { get; set; }

        public string CODSTATUSMOV { get; set; }

        public DateTime? DATACRIACAO { get; set; }

        public DateTime? DATAEMISSAO { get; set; }

        public DateTime? DATASAIDA { get; set; }

        public decimal? VALORBRUTO { get; set; }

        public decimal? VALORLIQUIDO { get; set; }

        public decimal? VALORFINANCEIRO { get; set; }

        public decimal? VALORAFATURAR { get; set; }

        public decimal? PESOBRUTO { get; set; }

        public decimal? PESOLIQUIDO { get; set; }

        public string ORDEMCOMPRA { get; set; }

        public string PEDIDOFEITOPOR { get; set; }

        public string INFOPRODUCAO { get; set; }

        public string INFOFATURAMENTO { get; set; }

        public string INFOENTREGA { get; set; }

        public string DISPOSITIVOLEGAL { get; set; }

        public string CODUSUARIO { get; set; }

        public int? VOLUME { get; set; }

        public int IDNAT { get; set; }

        public int IDTIPOMOV { get; set; }

        public int? IDTRA { get; set; }

        public int? IDCARRO { get; set; }

        public int? IDVEN { get; set; }

        public int? IDCONDPAG { get; set; }

        public int? IDSTATUSPROD { get; set; }

        public int? IDTIPOPRAZO { get; set; }

        public int? IDSTATUSSUFRAMA { get; set; }

        public string TEXTOSUFRAMA { get; set; }

        /// <summary>
        /// These flags are plain bool and default to false, so an unset one cannot be told apart
        /// from an explicit false, unlike the bool? flags of BD_Orcamento.
        /// </summary>
        public bool TEMINCENTIVOPIS { get; set; }

        public bool TEMINCENTIVOCOFINS { get; set; }

        public bool TEMINCENTIVOIPI { get; set; }

        public bool TEMINCENTIVOICMS { get; set; }

        public bool ISBALCAO { get; set; }

        public bool ISFRETEFOB { get; set; }

        public bool ISLIBERADOFATURAR { get; set; }

        /// <summary>
        /// The only nullable flag in this class, so it alone can hold null besides true and false.
        /// </summary>
        public bool? ISIPIBALCAOSUSPENSO { get; set; }

        #endregion
    }
}
