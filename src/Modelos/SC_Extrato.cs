/*
 * Flat read model pairing an IDEXTRATO with display texts such as NOMEEMPRESA, DESCNATUREZAFIN,
 * DESCGRUPOCAIXA and the status descriptions. IDEXTRATO is the only non-nullable value, and
 * everything else may be null.
 */
using System;


namespace CamadaDados.Modelos
{
    public class SC_Extrato
    {
        public string NOMEEMPRESA { get; set; }
        public string CODNATFIN { get; set; }
        public string DESCNATUREZAFIN { get; set; }
        public string DESCAUXNATUREZAFIN { get; set; }
        public Nullable<int> MOVIMENTO { get; set; }
        public string DESCMOVIMENTO { get; set; }
        public Nullable<int> CODGRUPOCAIXA { get; set; }
        public string DESCGRUPOCAIXA { get; set; }
        public string DESCSTATUSEXTRATO { get; set; }
        public string DESCSTATUSEXPORTACAO { get; set; }
        public Nullable<int> IDEMP { get; set; }
        public int IDEXTRATO { get; set; }
        /// <summary>
        /// IDSTATUSEXPORTACAO is Nullable&lt;short&gt; but IDSTATUSEXTRATO is Nullable&lt;int&gt;,
        /// so moving an int into the short one needs an explicit cast.
        /// </summary>
        public Nullable<short> IDSTATUSEXPORTACAO { get; set; }
        public string HISTORICO { get; set; }
        public Nullable<int> IDCAIXA { get; set; }
        /// <summary>
        /// VALOR is nullable, so adding it with + gives null when it is null. Apply
        /// GetValueOrDefault first when totaling rows.
        /// </summary>
        public Nullable<decimal> VALOR { get; set; }
        public Nullable<System.DateTime> DATA { get; set; }
        public Nullable<System.DateTime> DATACOMPENSACAO { get; set; }
        public Nullable<System.DateTime> DATAEXPORTACAO { get; set; }
        public Nullable<int> IDEXTRATOTRANSF { get; set; }
        public Nullable<int> IDNATFIN { get; set; }
        public Nullable<int> IDTIPOREC { get; set; }
        public Nullable<bool> ISAVULSO { get; set; }
        public string CNPJEMITENTE { get; set; }
        public Nullable<int> IDSTATUSEXTRATO { get; set; }
        public Nullable<System.DateTime> DATAAUDITORIA { get; set; }
    }
}
