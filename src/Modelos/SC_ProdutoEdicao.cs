/*
 * Plain data holder with no logic, keyed by a required IDPROD. It pairs fields such as CODIGOPROD,
 * ALTURA, LARGURA and DESCSUBCATEGORIA with the nullable IDEDICAO, NOMEEDICAO and ATIVOEDICAO, so
 * a row may carry no IDEDICAO at all.
 */
namespace CamadaDados.Modelos
{
    public class SC_ProdutoEdicao
    {
        #region [Propriedades de Banco de Dados]

        public int IDPROD { get; set; }

        public int? IDCLASSE { get; set; }

        public int? IDSUBCATEGORIA { get; set; }

        public int? IDPAPEL { get; set; }

        public decimal? ALTURA { get; set; }

        public decimal? LARGURA { get; set; }
        public string CODIGOPROD { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string DESCRICAO { get; set; }
        /// <summary>
        /// COMPRAVENDA is a short?, while the IS flags are bool?, so each needs its own null-aware
        /// check.
        /// </summary>
        public short? COMPRAVENDA { get; set; }
        public bool? ISBALCAO { get; set; }
        public bool? ISCOMERCIAL { get; set; }
        public bool? ISCOMLOGO { get; set; }
        public bool? ISPADRAO { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public int? IDEDICAO { get; set; }
        public bool? ATIVOEDICAO { get; set; }
        public string NOMEEDICAO { get; set; }

        #endregion
    }
}
