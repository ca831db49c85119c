/*
 * Row for one IDPROD and IDREGIAOPRECO pair, carrying product, class, subcategory and region text
 * with nullable price values.
 */
namespace CamadaDados.Modelos
{
    public class SC_PrecoTabela
    {
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public int? IDPAPELGRAMATURA { get; set; }
        public int? IDCLASSE { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public int? GRAMATURA { get; set; }
        public string DESCPAPELGRAMATURA { get; set; }
        public string DESCPRODCLASSE { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public string NOMEREGIAO { get; set; }
        public int IDPROD { get; set; }
        public int IDREGIAOPRECO { get; set; }
        /// <summary>
        /// FAIXA01, LIMITEFAIXA and FAIXA02 are independent nullable values; nothing here checks
        /// LIMITEFAIXA or uses it to choose between the two.
        /// </summary>
        public decimal? FAIXA01 { get; set; }
        public int? LIMITEFAIXA { get; set; }
        public decimal? FAIXA02 { get; set; }
        public string UNIDADE { get; set; }
    }
}
