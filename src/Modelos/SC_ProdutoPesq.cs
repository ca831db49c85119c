/*
 * Wide data holder keyed by IDPROD, with descriptive strings, ids, measures and flags. It adds
 * three helpers that are worked out on every read: DESCINVENTARIAVEL and DESCATIVO turn nullable
 * flags into labels, and ORDENACAOIDCLASSE turns IDCLASSE into a key that is never null. None of
 * them is stored, so setting the source property changes them at once.
 */
using System;
using System.Collections.Generic;

namespace CamadaDados.Modelos
{
    public class SC_ProdutoPesq
    {
        #region [Propriedades de Banco de Dados]

        public string NOMECAIXAINSUMO { get; set; }
        public string DESCCATEGORIA { get; set; }
        public string DESCCLASSE { get; set; }
        public bool? ISBALCAO { get; set; }
        public bool? ISCOMERCIAL { get; set; }
        public bool? ISCOMLOGO { get; set; }
        public bool? ISPADRAO { get; set; }
        public string DESCFORMAFISCAL { get; set; }
        public string DESCLOCALESTOQUE { get; set; }
        public string DESCPAPEL { get; set; }
        public string DESCPAPELGRAMATURA { get; set; }
        public string NOMEPAPELINSUMO { get; set; }
        public int IDPROD { get; set; }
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
        public int? IDLOCALESTOQUE { get; set; }
        public string CODUND { get; set; }
        /// <summary>
        /// COMPRAVENDA is a short? and GRAMATURA an int?, and both read null until set.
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
        public string CODIGOPROD { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public string DESCTRIBUTACAO { get; set; }

        public string DESCINVENTARIAVEL 
        {
            get 
            {
                // Only an explicit true reads "Sim"; false and null both read "Não".
                if (this.ISINVENTARIAVEL == true)
                    return "Sim";
                else
                    return "Não";
            }
        }

        public string DESCUND { get; set; }

        public string DESCATIVO
        {
            get
            {
                // As with DESCINVENTARIAVEL, a null ATIVO is treated like false and reads
                // "Inativo".
                if (this.ATIVO == true)
                    return "Ativo";
                else
                    return "Inativo";
            }
        }

        public int ORDENACAOIDCLASSE
        {
            get
            {
                // A null IDCLASSE maps to 999, so in an ascending sort such rows come after every
                // IDCLASSE below 999. For example, ids 2, null and 5 sort as 2, 5, null, while an
                // IDCLASSE above 999 would still sort after them.
                if (this.IDCLASSE != null)
                    return this.IDCLASSE.GetValueOrDefault();
                else
                    return 999;
            }
        }

        #endregion
    }
}
