/*
 * Holds one IDNOTA line identified by IDSEQITEM, with product and edition details, prices,
 * quantity, weights and a list of BD_ReservaBobina entries. The only derived member is PESOTOTAL,
 * recomputed from QUANTIDADE and PESOLIQUIDO on each read.
 */
using System.Collections.Generic;

namespace CamadaDados.Modelos
{
    public class SC_NotaItemGeradorFatura
    {
    
        public string NOMEEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public string CODUND { get; set; }
        public string CODIGOPROD { get; set; }
        public int? IDSUBCATEGORIA { get; set; }
        public int? IDPRODTRIBUTACAO { get; set; }
        public decimal? PESOBRUTO { get; set; }
        public decimal? PESOLIQUIDO { get; set; }
        public bool ISBOBINA { get; set; }
        /// <summary>
        /// Multiplies only when both values are present: QUANTIDADE 3 and PESOLIQUIDO 2.5 give 7.5,
        /// and a null in either gives null. PESOBRUTO plays no part.
        /// </summary>
        public decimal? PESOTOTAL
        {
            get
            {
                var q = QUANTIDADE;
                var p = PESOLIQUIDO;
                return (q != null && p != null) ? q * p : null;
            }
        }

        public int IDEMP { get; set; }
        public int IDNOTA { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int? VOLUME { get; set; }
        public decimal? PRECOUNITARIOINICIAL { get; set; }
        public decimal? PRECOUNITARIO { get; set; }
        public decimal? QUANTIDADE { get; set; }
        public decimal? VALORDESCONTO { get; set; }
        public decimal? VALORFRETE { get; set; }
        public decimal? VALORCLICHE { get; set; }

        /// <summary>
        /// Not initialised, so it is null until assigned; code adding entries must create the list
        /// first.
        /// </summary>
        public List<BD_ReservaBobina> LISTARESERVABOBINA { get; set; }
    }
}
