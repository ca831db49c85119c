/*
 * Wraps a BD_Feriado and exposes its fields read-only. It adds NOMEMES, a capitalized month name
 * built from MES using the current culture.
 */
using System;


namespace CamadaDados.Modelos
{
    public class RL_Feriado
    {
        /// <summary>
        /// Set this before reading any other property. While it is null, each getter throws
        /// NullReferenceException.
        /// </summary>
        public BD_Feriado BD_Feriado { get; set; }
        public int DIA
        {
            get
            {
                return BD_Feriado.DIA;
            }
        }
        public int MES
        {
            get
            {
                return BD_Feriado.MES;
            }
        }
        public int ANO
        {
            get
            {
                return BD_Feriado.ANO;
            }
        }
        public string DESCRICAO
        {
            get
            {
                return BD_Feriado.DESCRICAO;
            }
        }

        public string NOMEMES
        {
            get
            {
                // Uses the current culture's month names, and a MES outside 1–13 makes
                // GetMonthName throw.
                string mes = System.Globalization.DateTimeFormatInfo.CurrentInfo.GetMonthName(BD_Feriado.MES);
                // Upper-cases only the first letter and lower-cases the rest, e.g. month 3 in
                // pt-BR gives "março" → "Março".
                mes = mes.Substring(0, 1).ToUpper() + mes.Substring(1, mes.Length - 1).ToLower();
                return mes;
            }
        }
    }
}
