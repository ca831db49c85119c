/*
 * Carries one row per edition and product with names, flags, the vendedor and client fields,
 * EFEITO, LOCALESTOQUE, and a set of nullable decimal quantities. It also holds MULTIPLO, class
 * and paper descriptions, and subcategory data. All fields are plain values with no references or
 * logic.
 */
using System;

namespace CamadaDados
{
    public partial class vwESTOQUE
    {
        public int IDEDICAO { get; set; }
        public Nullable<int> IDARQUIVOEDICAO { get; set; }
        public string NOMEEDICAO { get; set; }
        /// <summary>
        /// The nullable bool flags need `== true` in conditions, which treats null as false.
        /// </summary>
        public Nullable<bool> ATIVOEDICAO { get; set; }
        public int IDPROD { get; set; }
        public Nullable<int> IDCLASSE { get; set; }
        public string CODIGOPROD { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public Nullable<bool> ATIVOPRODUTO { get; set; }
        public Nullable<bool> ISBALCAOPROD { get; set; }
        public Nullable<int> IDVEN { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string EFEITO { get; set; }
        /// <summary>
        /// LOCALESTOQUE is a required int, so an unset instance reads 0.
        /// </summary>
        public int LOCALESTOQUE { get; set; }
        public Nullable<short> CONFIRMADO { get; set; }
        /// <summary>
        /// These quantities are stored as read, and none is derived here. For example,
        /// `SALDOINICIAL + ENTRADAS - SAIDAS` with SAIDAS null evaluates to null.
        /// </summary>
        public Nullable<decimal> SALDOINICIAL { get; set; }
        public Nullable<decimal> ENTRADAS { get; set; }
        public Nullable<decimal> SAIDAS { get; set; }
        public Nullable<decimal> PEDIDO { get; set; }
        public Nullable<decimal> SALDOATUAL { get; set; }
        public Nullable<decimal> DISPONVEL { get; set; }
        /// <summary>
        /// MULTIPLO is a nullable decimal. Dividing by it throws DivideByZeroException when it is
        /// 0, and the division yields null when it is null.
        /// </summary>
        public Nullable<decimal> MULTIPLO { get; set; }
        public string PRODCLASSEDESC { get; set; }
        public Nullable<bool> ISCOMERCIAL { get; set; }
        public Nullable<int> IDSUBCATEGORIA { get; set; }
        public string PRODPAPELGRAMATURADESC { get; set; }
        public Nullable<bool> ISREPOSICAOESTOQUE { get; set; }
    }
}
