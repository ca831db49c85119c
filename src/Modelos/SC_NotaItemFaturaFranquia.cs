/*
 * Data holder for an item line that carries two sets of prices: a unit price and discount, and a
 * separate franchise price and discount. Two read-only totals apply quantity × price − discount to
 * each set. TOTALARECEBERFRANQUIA is stored, not computed, so it does not follow changes to either
 * total.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaItemFaturaFranquia
    {

        //Para grid
        public string NOMEEMPRESA { get; set; }

        public string NOMEEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }

        public string CODFORMAFISCAL { get; set; }

        public string CODUND { get; set; }

        public Nullable<int> IDSUBCATEGORIA { get; set; }

        public Nullable<int> IDPRODTRIBUTACAO { get; set; }

        public int IDEMP { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }

        public Nullable<int> VOLUME { get; set; }
        public Nullable<decimal> PRECOUNITARIO { get; set; }
        public Nullable<decimal> QUANTIDADE { get; set; }
        public Nullable<decimal> VALORDESCONTO { get; set; }

        public Nullable<decimal> BASEIPI { get; set; }
        public Nullable<decimal> ALIQIPI { get; set; }
        public Nullable<decimal> VALORIPI { get; set; }

        public Nullable<decimal> BASEICMSST { get; set; }
        public Nullable<decimal> ALIQICMSST { get; set; }
        public Nullable<decimal> VALORICMSST { get; set; }

        public string CFOP { get; set; }
        public string CST { get; set; }
        public int IDNAT { get; set; }

        public Nullable<decimal> PRECOUNITARIOFRANQUIA { get; set; }

        public Nullable<decimal> VALORDESCONTOFRANQUIA { get; set; }


        /// <summary>
        /// Uses lifted decimal arithmetic, so any null operand makes the result null. Example:
        /// QUANTIDADE 3, PRECOUNITARIO 10.00 and VALORDESCONTO 2.00 give 28.00. With VALORDESCONTO
        /// null the result is null, not 30.00.
        /// </summary>
        public Nullable<decimal> TOTALPRODUTOEMITENTE
        {
            get { return this.QUANTIDADE * this.PRECOUNITARIO - this.VALORDESCONTO; }


        }

        /// <summary>
        /// Same formula with the franchise fields. For example, 3 × 8.00 − 1.00 gives 23.00, and a
        /// null PRECOUNITARIOFRANQUIA makes the whole total null.
        /// </summary>
        public Nullable<decimal> TOTALPRODUTOFRANQUIA
        {
            get { return this.QUANTIDADE * this.PRECOUNITARIOFRANQUIA - this.VALORDESCONTOFRANQUIA; }


        }


        /// <summary>
        /// Assigned from outside and never derived from TOTALPRODUTOEMITENTE or
        /// TOTALPRODUTOFRANQUIA.
        /// </summary>
        public Nullable<decimal> TOTALARECEBERFRANQUIA { get; set; }


        public SC_NotaItemFaturaFranquia()
        {


       
        }
    }
}
