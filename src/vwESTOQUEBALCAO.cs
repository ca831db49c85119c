/*
 * Carries one product-and-edition row with product attributes, dimensions, fiscal and unit codes,
 * and class and grouping text. It also holds nullable decimal quantities such as ESTOQUEMINIMO,
 * SALDO, PEDIDO and DISPONIVEL, plus two ordering columns. Nothing here computes or relates these
 * values.
 */
using System;

namespace CamadaDados
{
    public partial class vwESTOQUEBALCAO
    {
        /// <summary>
        /// IDPROD and IDEDICAO are required ints, while IDPRODCOV and the other ids are nullable.
        /// </summary>
        public int IDPROD { get; set; }
        public Nullable<int> IDPRODCOV { get; set; }
        public string PRODUTO { get; set; }
        public Nullable<int> IDCLASSE { get; set; }
        public Nullable<int> IDPAPEL { get; set; }
        public Nullable<int> IDPAPELGRAMATURA { get; set; }
        public Nullable<decimal> LARGURA { get; set; }
        public Nullable<decimal> ALTURA { get; set; }
        public Nullable<bool> ATIVO { get; set; }
        public Nullable<int> IDCATEGORIA { get; set; }
        public Nullable<int> IDSUBCATEGORIA { get; set; }
        public Nullable<decimal> MULTIPLO { get; set; }
        public Nullable<decimal> PESOLIQUIDO { get; set; }
        public string CODFORMAFISCAL { get; set; }
        public string CODUND { get; set; }
        public int IDEDICAO { get; set; }
        public string EDICAO { get; set; }
        public string CLASSE { get; set; }
        public string AGRUPADOR { get; set; }
        public Nullable<decimal> ESTOQUEMINIMO { get; set; }
        public Nullable<decimal> FABRICA { get; set; }
        public Nullable<decimal> IMPLANTADO { get; set; }
        public Nullable<decimal> EXPEDICAO { get; set; }
        /// <summary>
        /// Quantities are stored independently, so DISPONIVEL is not computed from SALDO and PEDIDO
        /// here. Lifted `SALDO - PEDIDO` is null if either is null.
        /// </summary>
        public Nullable<decimal> SALDO { get; set; }
        public Nullable<decimal> AEMBARCAR { get; set; }
        public Nullable<decimal> PEDIDO { get; set; }
        public Nullable<decimal> DISPONIVEL { get; set; }
        /// <summary>
        /// ORDENACAOEDICAO is a string, so sorting by it compares characters. Under ordinal
        /// comparison "10" sorts before "9", unlike the int ORDENACAOIDCLASSE.
        /// </summary>
        public string ORDENACAOEDICAO { get; set; }
        public Nullable<int> ORDENACAOIDCLASSE { get; set; }
        public string DESCPAPEL { get; set; }
    }
}
