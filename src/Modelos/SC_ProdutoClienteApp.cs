/*
 * Data holder keyed by IDPROD whose only logic is NOMEFANTASIA, which joins NOMEFANTASIAPRODUTO
 * with NOMEFANTASIAEDICAO on each read.
 */
namespace CamadaDados.Modelos
{
    public class SC_ProdutoClienteApp
    {
        #region [Propriedades de Banco de Dados]

        public string NOMEFANTASIA 
        { 
            get 
            { 
                // The suffix depends on IDEDICAO, not on NOMEFANTASIAEDICAO. "Caneta" with
                // IDEDICAO set and NOMEFANTASIAEDICAO "Azul" gives "Caneta - Azul"; with IDEDICAO
                // set but a null name it gives "Caneta - "; with IDEDICAO null it gives just
                // "Caneta".
                return this.NOMEFANTASIAPRODUTO + (this.IDEDICAO != null ? " - " + this.NOMEFANTASIAEDICAO : null); 
            } 
        }

        public int IDPROD { get; set; }

        public int? IDCLASSE { get; set; }

        public int? IDSUBCATEGORIA { get; set; }

        public bool? ISBALCAO { get; set; }


        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODIGOPROD { get; set; }
        public decimal? MULTIPLOPROD { get; set; }
        public decimal? PRECO1 { get; set; }
        public int? IDEDICAO { get; set; }
        public string NOMEFANTASIAEDICAO { get; set; }

        #endregion
    }
}
