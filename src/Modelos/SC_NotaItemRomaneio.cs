/*
 * Data holder for an item line with product and edition display fields, stock location, key ids,
 * volume and quantity. It contains only auto-properties and an empty constructor, so names and
 * codes are not derived from the ids.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaItemRomaneio
    {


        //
        //Para Grid
        //
        public string NOMEEDICAO { get; set; }

        public Nullable<int> CODARQUIVOEDICAO { get; set; }

        public string NOMEFANTASIAPRODUTO { get; set; }

        public string CODIGOPROD { get; set; }

        public string CODUND { get; set; }

        public Nullable<int> IDLOCALESTOQUE { get; set; }

        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public Nullable<int> VOLUME { get; set; }
        public Nullable<decimal> QUANTIDADE { get; set; }

        /// <summary>
        /// The empty constructor leaves the ids at zero and the nullable fields null.
        /// </summary>
        public SC_NotaItemRomaneio()
        {

        }
      
    }
}
