/*
 * Holds one link row as plain auto-properties. IDPED, IDSEQITEM and IDORDEM are the only
 * non-nullable members, so they read 0 until set, while every other member may be null.
 */
using System;

namespace CamadaDados.Modelos
{
    public partial class SC_OrdemRelac
    {
        public int IDPED { get; set; }
        public int IDSEQITEM { get; set; }
        public int IDORDEM { get; set; }
        public Nullable<int> IDPROD { get; set; }
        public Nullable<int> IDEDICAO { get; set; }
        public Nullable<int> IDCLIENTE { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string NUMEROPED { get; set; }
        public string SERIE { get; set; }
        public string INFOPRODUCAO { get; set; }
        public string TIPOPRAZOENTREGADESC { get; set; }
        public Nullable<System.DateTime> DATASAIDA { get; set; }
        public string NOMETRANSPORTADORA { get; set; }
        public string NOMEVENDEDOR { get; set; }
        /// <summary>
        /// These quantity figures sit side by side with no logic relating them; nothing here keeps
        /// QUANTPRODUZIDA or QUANTIDADEAFATURAR within QUANTIDADE.
        /// </summary>
        public Nullable<decimal> QUANTIDADE { get; set; }
        public Nullable<decimal> QUANTPRODUZIDA { get; set; }
        public Nullable<decimal> QUANTFATURARESTOQUE { get; set; }
        public Nullable<decimal> QUANTIDADEAFATURAR { get; set; }
        public Nullable<int> VOLUME { get; set; }
    }
}
