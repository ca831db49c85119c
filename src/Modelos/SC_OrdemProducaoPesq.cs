/*
 * Wide data holder keyed by IDORDEM that carries order fields alongside descriptive strings such
 * as NOMEFANTASIACLIENTE, NOMEEDICAO, NOMELINHAPRODUTIVA and DESCPAPELGRAMATURA. It has two
 * computed values. TAMANHOFORMATADO builds a size label from ALTURA, LARGURA and ISCALANDRADA, and
 * PERDAPERC gives PESODESPERDICIO as a percentage of PESOPRODUZIDO. Both are worked out again on
 * every read and never stored.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_OrdemProducaoPesq
    {
        #region [Propriedades de Banco de Dados]

        public string NOMEFANTASIACLIENTE { get; set; }
        public int? IDARQUIVOCLIENTE { get; set; }
        public string NOMEEDICAO { get; set; }
        public string TINTAS { get; set; }
        public int? IDARQUIVOEDICAO { get; set; }
        public string NOMEFANTASIAINSUMO { get; set; }

        public string NOMELINHAPRODUTIVA { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public int? IDCENTROCUSTO { get; set; }
        /// <summary>
        /// HORASDISPONIVEIS is a TimeSpan?, while TEMPOPREVISTO is text.
        /// </summary>
        public TimeSpan? HORASDISPONIVEIS { get; set; }

        public int IDORDEM { get; set; }
        public int? IDCLIENTE { get; set; }
        public int? IDPROD { get; set; }
        public int? IDEDICAO { get; set; }
        public int? IDOPERADOR { get; set; }
        public int? IDOPERADORCOORD { get; set; }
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

        public string NOMEFANTASIAPRODUTO { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public int? IDPRODINSUMO { get; set; }
        public decimal? PESOPRODUTO { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public bool? ISCALANDRADA { get; set; }
        public string CODUND { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public string DESCCLASSE { get; set; }
        public string DESCPAPELGRAMATURA { get; set; }

        public string TAMANHOFORMATADO 
        {
            get 
            {
                // Convert.ToInt32 rounds each dimension to the nearest int, with halves going to
                // even, and turns null into 0. For example, ALTURA 30.6, LARGURA 40 and
                // ISCALANDRADA true give "31x40 Calandrada", and all nulls give "0x0".
                string StrAltura = Convert.ToInt32(this.ALTURA).ToString();
                string StrX = "x";
                string StrLargura = Convert.ToInt32(this.LARGURA).ToString();
                // Only an explicit true adds the suffix; false and null add nothing.
                string StrCalandrada = this.ISCALANDRADA == true ? " Calandrada" : "";

                return StrAltura + StrX + StrLargura + StrCalandrada;
            }
        }

        public decimal? PERDAPERC
        {
            get
            {
                int Cem = 100;
                // An exact 0 weight produced returns 100, and a null weight makes the result null.
                // Otherwise the result is 100 * PESODESPERDICIO / PESOPRODUZIDO, so 3 over 60
                // gives 5.
                if (PESOPRODUZIDO == 0)
                {
                    return Cem * 1;
                }
                else
                {
                    return Cem * (PESODESPERDICIO / PESOPRODUZIDO);
                }
            }
        }

        #endregion
    }
}
