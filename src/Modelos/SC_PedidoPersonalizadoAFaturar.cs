/*
 * Row listing a PED with totals, dates, counts and display names, plus three computed labels read
 * from ISLIBERADOFATURAR, QUANTITENSFATURARHOJE and IDGRUPO. Everything else is plain storage set
 * by whatever fills the instance.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_PedidoPersonalizadoAFaturar
    {
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMECIDADE { get; set; }
        public string UF { get; set; }
        public Int32 IDEMP { get; set; }
        public Int32 IDPED { get; set; }
        public int? IDCLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public decimal? VALORLIQUIDO { get; set; }
        public decimal? VALORBRUTO { get; set; }
        public decimal? VALORFINANCEIRO { get; set; }
        public decimal? VALORAFATURAR { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public int? VOLUME { get; set; }
        public int? IDTRA { get; set; }
        public int? IDSTATUSPROD { get; set; }
        public int? IDTIPOPRAZO { get; set; }
        public string CODSTATUSMOV { get; set; }
        public bool? ISLIBERADOFATURAR { get; set; }
        public string INFOFATURAMENTO { get; set; }
        /// <summary>
        /// GetValueOrDefault turns null into false, so only true yields "Liberado"; null and false
        /// both give "A Liberar".
        /// </summary>
        public string DESCLIBERADOFATURAR { get { return ISLIBERADOFATURAR.GetValueOrDefault() ? "Liberado" : "A Liberar"; } }
        /// <summary>
        /// Any count of 0 or less, including the default 0, gives "NÃO"; 1 or more gives "SIM".
        /// QUANTITENSFATURARHOJEPREV plays no part.
        /// </summary>
        public string DESCEMBARCARHOJE { get { return QUANTITENSFATURARHOJE <= 0 ? "NÃO" : "SIM"; } }
        public int IDGRUPO { get; set; }
        /// <summary>
        /// IDGRUPO 1 maps to "Prontos", 2 to "Atrasados", and every other value, including the
        /// default 0, to "No Prazo".
        /// </summary>
        public string GRUPO
        {
            get
            {
                if (IDGRUPO == 1) return "Prontos";
                if (IDGRUPO == 2) return "Atrasados";
                return "No Prazo";
            }
        }
        public int QUANTPEDBALCAOFATJUNTO { get; set; }
        public int QUANTPEDPERSONALIZADOFATJUNTO { get; set; }
        public int QUANTFATJUNTOEMPRODUCAO { get; set; }
        public int QUANTFATJUNTOPRODUZIDO { get; set; }
        public int QUANTITENSFATURARHOJE { get; set; }
        public int QUANTITENSFATURARHOJEPREV { get; set; }
        public string DESCTIPOPRAZOENTREGA { get; set; }
        public string NOMEVENDEDOR { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public short? RESPLOGISTICA { get; set; }
        public string NOMEEMPRESA { get; set; }
        public string NOMECONDPAGAMENTO { get; set; }

    }
}
