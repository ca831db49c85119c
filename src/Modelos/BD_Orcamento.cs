/*
 * Holds one record of client, number and series, status, dates, value and weight totals, free-text
 * notes and flags, as plain auto-properties. Most fields are nullable, so an unset one reads null;
 * IDEMP, IDORC, IDNAT and IDTIPOMOV are plain ints and read 0.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Orcamento
    {
        #region Auto-Implemented Properties 


        public int IDEMP { get; set; }

        public int IDORC { get; set; }

        public int? IDCLIENTE { get; set; }

        /// <summary>
        /// IDCLIENTEALVO is a string while IDCLIENTE above is an int?, so the two cannot be
        /// compared without a conversion.
        /// </summary>
        public string IDCLIENTEALVO { get; set; }

        public string NUMEROORC { get; set; }

        public string SERIE { get; set; }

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

        public int? IDTIPOPRAZO { get; set; }

        public int? IDSTATUSSUFRAMA { get; set; }

        public string TEXTOSUFRAMA { get; set; }

        /// <summary>
        /// The TEMINCENTIVO flags and the IS flags below are bool?, so null is a third state apart
        /// from false; BD_Pedido uses plain bool for most of the same names, so moving a value
        /// across needs a choice for null, such as ?? false.
        /// </summary>
        public bool? TEMINCENTIVOPIS { get; set; }

        public bool? TEMINCENTIVOCOFINS { get; set; }
        public bool? TEMINCENTIVOIPI { get; set; }

        public bool? TEMINCENTIVOICMS { get; set; }

        public bool? ISBALCAO { get; set; }

        public bool? ISFRETEFOB { get; set; }

        public bool? ISADIANTAMENTO { get; set; }

        #endregion
    }
}
