/*
 * Flat record of one entry in which NSEQACERTO is the only non-nullable value, defaulting to 0.
 * IDCLIENTE, VALORBAIXA, DATABAIXA and IDDUP may all be null.
 */
using System;


namespace CamadaDados.Modelos
{
    public class SC_LancamentoExtrato
    {
        public Nullable<int> IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public int NSEQACERTO { get; set; }
        public Nullable<decimal> VALORBAIXA { get; set; }
        public string NUMERO { get; set; }
        public Nullable<System.DateTime> DATABAIXA { get; set; }
        public Nullable<int> IDDUP { get; set; }
    }
}
