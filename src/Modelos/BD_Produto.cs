/*
 * Plain settable data holder with no logic; every property except IDPROD and ISFATURAFRANQUIA can
 * be null, so flags and measurements have an unset state distinct from false or 0.
 */
using System;

namespace CamadaDados.Modelos
{
    public class BD_Produto
    {
        public int IDPROD { get; set; }

        /// <summary>
        /// IDPRODCOV, IDPRODINSULMO and IDPRODCAIXA are stored as bare numbers; no related object
        /// is loaded or checked here.
        /// </summary>
        public int? IDPRODCOV { get; set; }

        public string NOMEFANTASIA { get; set; }

        public string DESCRICAO { get; set; }

        public bool? ATIVO { get; set; }

        public decimal? MULTIPLO { get; set; }

        public decimal? PESOBRUTO { get; set; }

        public decimal? PESOLIQUIDO { get; set; }

        public decimal? ALTURA { get; set; }

        public decimal? LARGURA { get; set; }

        public int? GRAMATURA { get; set; }

        public int? IDCATEGORIA { get; set; }

        public int? IDSUBCATEGORIA { get; set; }

        public int? IDCLASSE { get; set; }

        public int? IDPRODTRIBUTACAO { get; set; }

        public int? IDCENTROCUSTO { get; set; }

        public int? IDPAPEL { get; set; }

        public int? IDPAPELGRAMATURA { get; set; }

        public int? IDPRODINSULMO { get; set; }

        public int? IDPRODCAIXA { get; set; }

        public int? IDLOCALESTOQUE { get; set; }

        public string CODUND { get; set; }

        /// <summary>
        /// COMPRAVENDA is a nullable short, so any 16-bit value fits; no allowed set is defined
        /// here.
        /// </summary>
        public short? COMPRAVENDA { get; set; }

        public string CODFORMAFISCAL { get; set; }

        public string CODNCM { get; set; }

        public string CODREDUZIDO { get; set; }

        public decimal? ESTOQUEMINIMO { get; set; }

        public bool? ISINVENTARIAVEL { get; set; }

        public string CODUSUARIOCRIACAO { get; set; }

        public DateTime? DATACRIACAO { get; set; }

        public bool? ISCALANDRADA { get; set; }

        public decimal? QUANTIDADEPORVOLUME { get; set; }

        /// <summary>
        /// CODIGOPROD is a string separate from the integer IDPROD, so it can hold leading zeros or
        /// letters.
        /// </summary>
        public string CODIGOPROD { get; set; }

        public bool ISFATURAFRANQUIA { get; set; }

        public string CODCEST { get; set; }

        public int? IDEMPEXCLUSIVO { get; set; }

        public int? IDGRUPOCOMISSAO { get; set; }
    }
}
