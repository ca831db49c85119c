/*
 * Extends SC_OrdemProducaoDetalhe with descriptive properties and three values derived on every
 * read, none of them cached. PESOTOTAL and VALORTOTAL scale the planned QUANTIDADEAPRODUZIR by
 * PESOPRODUTO or PRECOUNIMEDIO. TAMANHOFORMATADO picks its size format from IDSUBCATEGORIA.
 */
using System;

namespace CamadaDados.Modelos
{

    public partial class SC_OrdemProducaoDetalhe
    {
        public decimal? PESOTOTAL 
        { 
            get 
            {
                // Null unless both operands are set; 100 planned units with PESOPRODUTO 0.2 give
                // 20.
                if (QUANTIDADEAPRODUZIR.HasValue && PESOPRODUTO.HasValue) 
                {
                    return QUANTIDADEAPRODUZIR.GetValueOrDefault() * PESOPRODUTO.GetValueOrDefault();

                }
                else 
                {
                    return null;
                } 
            }
        }
        public decimal? VALORTOTAL 
        { 
            get 
            {
                // Same null rule; 100 planned units at PRECOUNIMEDIO 2.5 give 250.
                if (QUANTIDADEAPRODUZIR.HasValue && PRECOUNIMEDIO.HasValue) 
                {
                    return QUANTIDADEAPRODUZIR.GetValueOrDefault() * PRECOUNIMEDIO.GetValueOrDefault();

                }
                else 
                {
                    return null;
                } 
            }
        }
        public string NOMELINHAPRODUTIVA { get; set; }
        public string CODLINHAPRODUTIVA { get; set; }
        public string NOMEOPERADOR { get; set; }
        public string NOMECOORDENADOR { get; set; }
        public string NOMEFANTASIAINSULMO { get; set; }
        public string NOMECAIXAINSUMO { get; set; }
        public string DESCSTATUSSEPARACAOCLICHE { get; set; }
        public string NOMEEDICAO { get; set; }
        public string TINTAS { get; set; }
        public int? IDARQUIVOEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public string DESCSUBCATEGORIA { get; set; }
        public string DESCUNIDADE { get; set; }
        public int? IDPRODINSUMO { get; set; }
        public int? IDPRODCAIXA { get; set; }
        /// <summary>
        /// Weight per unit that PESOTOTAL reads; it has no counterpart among the stored columns.
        /// </summary>
        public decimal? PESOPRODUTO { get; set; }
        public decimal? ALTURA { get; set; }
        public decimal? LARGURA { get; set; }
        public bool? ISCALANDRADA { get; set; }
        public string TAMANHOFORMATADO
        {
            get 
            {
                // For subcategory 8 only LARGURA is shown, so 30.4 gives "30 cm", and ALTURA and
                // ISCALANDRADA are ignored; a null IDSUBCATEGORIA compares unequal and takes the
                // other branch.
                if (IDSUBCATEGORIA == 8)/* pega o tamanho so pela largura pois e um produco de rolamento */
                {
                    return Convert.ToInt32(LARGURA).ToString() + " cm";

                }
                else {
                    // Both dimensions are rounded to int with halves to even and nulls as 0, so
                    // ALTURA 12 and LARGURA 8.5 give "12x8"; " Calandrada" is appended only when
                    // ISCALANDRADA is true.
                    return Convert.ToInt32(ALTURA).ToString() + "x"
                     + Convert.ToInt32(LARGURA).ToString()
                     + (ISCALANDRADA == true ? " Calandrada" : "");
                }
            }
        }

        public string CODUND { get; set; }
        public string CODIGOPROD { get; set; }
        public decimal? MULTIPLO { get; set; }
        public decimal? QUANTIDADEPORVOLUME { get; set; }


        public string NOMEFANTASIACLIENTE { get; set; }
        public int? IDARQUIVOCLIENTE { get; set; }

    }
}
