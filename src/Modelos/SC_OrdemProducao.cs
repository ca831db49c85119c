/*
 * Extends SC_OrdemProducao with descriptive properties and three read-only values that are
 * recomputed on every read from the stored properties, with nothing cached. TAMANHO formats ALTURA
 * and LARGURA as text, while VALORORDEM and PESOORDEM multiply QUANTIDADEPROD by a per-unit price
 * or a per-unit weight.
 */
using System;

namespace CamadaDados.Modelos
{

    public partial class SC_OrdemProducao
    {
        /// <summary>
        /// Values of IDSTATUSORDEM; open orders are those below 2 (Aberta or Andamento).
        /// </summary>
        public enum Status { Aberta = 0, Andamento = 1, Finalizada = 2 }

        public string NOMEEDICAO { get; set; }
        public string NOMELINHAPRODUTIVA { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public string NUMEROPED { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODUND { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public int? IDPAPEL { get; set; }
        public bool? ISCALANDRADA { get; set; }
        public string TAMANHO
        {
            get
            {
                // Convert.ToInt32 turns a null decimal? into 0 and rounds halves to even, so
                // ALTURA 10.5, LARGURA null and ISCALANDRADA true give "10x0 Calandrada"; a null
                // ISCALANDRADA counts as false.
                return Convert.ToInt32(ALTURA).ToString() + "x"
                     + Convert.ToInt32(LARGURA).ToString() 
                     + (ISCALANDRADA == true ? " Calandrada" : "");
            }
        }

        public string DESCPAPEL { get; set; }

        public decimal? VALORORDEM
        {
            get
            {
                // Null unless both operands are set; QUANTIDADEPROD 200 and PRECOUNIMEDIO 1.5 give
                // 300, and a zero operand yields 0, not null.
                if (QUANTIDADEPROD.HasValue && PRECOUNIMEDIO.HasValue)
                {
                    return QUANTIDADEPROD.GetValueOrDefault() * PRECOUNIMEDIO.GetValueOrDefault();

                }
                else
                {
                    return null;
                }
            }
        }

        public decimal? PESOORDEM
        {
            get
            {
                // Same rule, with PESOLIQUIDO as the weight per unit: 200 units at 0.25 give 50.
                if (QUANTIDADEPROD.HasValue && PESOLIQUIDO.HasValue)
                {
                    return QUANTIDADEPROD.GetValueOrDefault() * PESOLIQUIDO.GetValueOrDefault();

                }
                else
                {
                    return null;
                }
            }
        }

    }
}
