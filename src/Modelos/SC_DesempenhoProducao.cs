/*
 * Data holder keyed by IDDESEMPENHO, with meta and perda values, hour timestamps and names, plus
 * read-only properties that format its values for display. DESCCUMPRIUMETA, IDMES, MES and ANO are
 * worked out from CUMPRIUMETA and DATA on every read and are never stored. Changing either source
 * property therefore changes them at once.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados.Modelos
{
    public class SC_DesempenhoProducao
    {
        #region [Propriedades]

        public int IDDESEMPENHO { get; set; }
        public int? IDLINHAPRODUTIVA { get; set; }
        public int? IDOPERADOR { get; set; }
        public short? CUMPRIUMETA { get; set; }
        public DateTime? HORAMAQLIGADA { get; set; }
        public DateTime? HORAPRODUTIVA { get; set; }
        public DateTime? HORADISPONIVEL { get; set; }
        public double? PERDA { get; set; }
        public double? METAMINIMA { get; set; }
        public double? METADESAFIO { get; set; }
        public double? METAREALIZADO { get; set; }
        public string CODUSUARIOCRIACAO { get; set; }
        public DateTime? DATA { get; set; }
        public int? IDOPERADORCOORD { get; set; }
        public decimal? PESOPERDA { get; set; }
        public decimal? PESOREALIZADO { get; set; }

        public string NOMELINHAPRODUTIVA { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public int? IDCENTROCUSTO { get; set; }
        public string NOMECOORDENADOR { get; set; }

        public string NOMEOPERADOR { get; set; }

        /// <summary>
        /// Any non-zero CUMPRIUMETA gives "Sim"; both 0 and null give "Não".
        /// </summary>
        public string DESCCUMPRIUMETA
        {
            get
            {
                if (CUMPRIUMETA.GetValueOrDefault() != 0)
                    return "Sim";
                else
                    return "Não";
            }
        }

        /// <summary>
        /// A null DATA falls back to DateTime.MinValue, so IDMES reads 1 and ANO reads 1 instead of
        /// throwing.
        /// </summary>
        public int IDMES
        {
            get 
            {
                return DATA.GetValueOrDefault().Month;
            }
        }

        public string MES
        {
            get
            {
                // The month name always comes from the pt-BR culture, whatever the current culture
                // is. Its first letter is then upper-cased and the rest lower-cased: a March DATA
                // gives "Março", and a null DATA gives "Janeiro" through DateTime.MinValue.
                string StrMesTemp = DATA.GetValueOrDefault().ToString("MMMM", new System.Globalization.CultureInfo("pt-BR"));
                return StrMesTemp.Substring(0, 1).ToUpper() + StrMesTemp.Substring(1, StrMesTemp.Length - 1).ToLower(); ;
            }
        }

        public int ANO
        {
            get
            {
                return DATA.GetValueOrDefault().Year;
            }
        }

        #endregion
    }
}
