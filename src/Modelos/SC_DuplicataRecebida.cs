/*
 * Describes one received duplicata as flat settable fields. Settlement and client details come
 * first, and the duplicata's own columns follow in the closing region. The only logic is
 * DESCRECEBACERTO, which picks a receipt label from three of these fields in a fixed order of
 * priority.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CamadaDados.Modelos
{
    public class SC_DuplicataRecebida
    {
        public String DESCRECEBACERTO
        {
            get
            {
                // The checks run in order and the first match wins. IDACERTOTIPO 5 gives
                // "Liquidação" whatever the other fields hold. Otherwise IDTIPOREC 4 gives
                // "Adiantamento", and otherwise ISPENDENCIA of exactly 0 gives "Acerto de Carros".
                // A null fails each comparison.
                if (this.IDACERTOTIPO == 5)
                    return "Liquidação";
                else if (this.IDTIPOREC == 4)
                    return "Adiantamento";
                else if (this.ISPENDENCIA == 0)
                {
                    return "Acerto de Carros";
                }
                else
                {
                    // Reached when no earlier test matched. For example, IDACERTOTIPO 3, IDTIPOREC
                    // 1 and ISPENDENCIA 1 land here, and so does a row where all three are null.
                    return "Baixa Individual";
                }

            }
        }

        /// <summary>
        /// Nullable byte compared with 0 in DESCRECEBACERTO. Only 0 selects the car-settlement
        /// label, while 1 or null lead on to the individual one.
        /// </summary>
        public Byte? ISPENDENCIA { get; set; }
        public int? IDACERTOTIPO { get; set; }
        public int? IDCAIXAACERTO { get; set; }
        public String DESCACERTOTIPO { get; set; }
        public Decimal? VALORRECEBIDO { get; set; }
        public String NOMEEMPRESA { get; set; }
        public String NOMEFANTASIACLIENTE { get; set; }
        public String CNPJCPF { get; set; }
        public String MOTIVOBLOQUEIO { get; set; }


        #region Sc_Duplicata

        /// <summary>
        /// Mirrors the stored duplicata fields of SC_Duplicata, except that VALORCREDITO is absent
        /// and there is no daily-interest calculation from PERCJUROSDIA.
        /// </summary>
        public int? IDEMP { get; set; }
        public int IDDUP { get; set; }
        public String NUMERO { get; set; }
        public String BARRASNUMERO { get; set; }
        public String BARRASCODIGO { get; set; }
        public String BARRASDIGITAVEL { get; set; }
        public String CNABNUMERO { get; set; }
        public Boolean? ISRECEBIMENTO { get; set; }
        public int? IDSTATUSDUP { get; set; }
        public int? IDORC { get; set; }
        public int? IDPED { get; set; }
        public int? IDNOTA { get; set; }
        public String TEXTOIMPRESSO { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAVENCIMENTO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATABAIXA { get; set; }
        public DateTime? DATAPREVBAIXA { get; set; }
        public DateTime? DATACANCEL { get; set; }
        public Decimal? VALORBRUTO { get; set; }
        public Decimal? VALORLIQUIDO { get; set; }
        public Decimal? VALORBAIXA { get; set; }
        public Decimal? VALORJUROS { get; set; }
        public Decimal? VALORDESCONTO { get; set; }
        public Decimal? VALORDESPESASACESSORIAS { get; set; }
        public Decimal? VALORMULTA { get; set; }
        public Decimal? VALORADIANTAMENTO { get; set; }
        public Decimal? VALORDEVOLUCAO { get; set; }
        public Decimal? PERCJUROSDIA { get; set; }
        public int? IDCLIENTE { get; set; }
        public int? IDCAIXA { get; set; }
        public int? IDTIPODUP { get; set; }
        public int? IDDUPADIANTAMENTO { get; set; }
        public int? IDNATFIN { get; set; }
        /// <summary>
        /// Also the second test in DESCRECEBACERTO, where a value of 4 selects "Adiantamento"
        /// unless IDACERTOTIPO is 5.
        /// </summary>
        public int? IDTIPOREC { get; set; }
        public Boolean? ISIMPRESSO { get; set; }
        public Int16? STATUSEXTRATO { get; set; }
        public String INFORMACAOADD { get; set; }
        public Int16? CNABSTATUS { get; set; }
        public String USUARIOALTERACAO { get; set; }
        public String USUARIOCRIACAO { get; set; }
        public DateTime? DATAALTERACAO { get; set; }
        public String CNPJ { get; set; }
        public Boolean? ISCARTACOBRANCA { get; set; }
        public Int32? IDSTATUSCOBRANCA { get; set; }




        #endregion Sc_Duplicata
    }
}
