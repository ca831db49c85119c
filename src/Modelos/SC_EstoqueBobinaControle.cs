/*
 * Holds data for one IDBOB entry with two properties derived on every read: NOMEPRODUTOEDICAO
 * joins the product and edition names, and DESCIDBOB prefixes the IDBOB number. Setting the name
 * fields or IDBOB changes them at once.
 */
using System;
using System.Web;

namespace CamadaDados.Modelos
{
    public class SC_EstoqueBobinaControle
    {

        #region Propriedades que são calculadas
        public String NOMEPRODUTOEDICAO
        {
            get
            {
                // Concatenation treats null as empty, so "Papel" and "A1" give "Papel - A1", while
                // a null NOMEEDICAO gives "Papel - ".
                return NOMEFANTASIAPRODUTO + " - " + NOMEEDICAO;
            }
        }
        #endregion Propriedades que são calculadas

        public string MOVIMENTO { get; set; }
        public int? IDMOVRESERVA { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NOMEEDICAO { get; set; }
        public int? IDARQUIVOEDICAO { get; set; }
        public string NOMEFANTASIAPRODUTO { get; set; }
        public bool? ISBALCAO { get; set; }
        public int IDBOBSEQ { get; set; }
        public int IDPROD { get; set; }
        public int IDEDICAO { get; set; }
        public int IDBOB { get; set; }
        public decimal? PESO { get; set; }

        public String DESCIDBOB
        {
            // An IDBOB of 42 yields "Nº 42"; since IDBOB is a plain int, an unset one yields "Nº
            // 0".
            get { return "Nº " + IDBOB; }
        }


    }
}
