/*
 * Data holder of decimal? amounts per IDPAPEL, IDPAPELGRAMATURA and LARGURA, with DESCLARGURA as
 * its only computed value.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_EstoquePapel
    {
        public int? IDPAPEL { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public decimal? LARGURA { get; set; }

        public string DESCLARGURA
        {
            get 
            {
                // Convert.ToInt32 rounds to the nearest int, with halves going to even (12.5 gives
                // 12). A whole LARGURA of 12 therefore prints "12 cm", and 12.5 prints "12.5 cm"
                // with the current culture's separators. A null LARGURA gives " cm", and values
                // beyond int range throw OverflowException.
                if (LARGURA == Convert.ToInt32(LARGURA))
                {
                    return LARGURA?.ToString("N0") + " cm";
                }
                else
                {
                    return LARGURA?.ToString("N1") + " cm";
                }
            }
        }

        public string DESCPAPELGRAMATURA { get; set; }

        public decimal? DESIGN { get; set; }
        public decimal? AVALIDAR { get; set; }
        public decimal? APROGRAMAR { get; set; }
        public decimal? EMPRODUCAO { get; set; }
        public decimal? TOTAL { get; set; }
        public decimal? ORCAMENTO { get; set; }
    }
}
