/*
 * Price record keyed by IDEMP and IDPROD. DATAEMISSAO and PRECOUNITARIO are non-nullable, so unset
 * values read as DateTime.MinValue and 0.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_PrecoProdutoFranquiaCompra
    {
        public int IDEMP { get; set; }
        public int IDPROD { get; set; }
        public string NOMEPRODUTO { get; set; }

        public DateTime DATAEMISSAO { get; set; }


        public decimal PRECOUNITARIO { get; set; }

        public SC_PrecoProdutoFranquiaCompra()
        {



        }


    }


}
