/*
 * Data holder for one carrier with its contact details and aggregated figures: note count,
 * financial value, gross weight and total volume. It contains only auto-properties.
 */
using System;

namespace CamadaDados.Modelos
{
    public class SC_NotaTransportadora
    {
        public Nullable<int> IDTRA { get; set; }
        public string NOME { get; set; }
        public string NOMEFANTASIA { get; set; }
        public string CNPJCPF { get; set; }

        public string UF { get; set; }
        public string CIDADE { get; set; }

        public string CONTATO { get; set; }
        public string TELEFONE { get; set; }

        /// <summary>
        /// QUANTNOTAS is non-nullable and reads 0 when unset, while the three totals below are
        /// nullable and read null.
        /// </summary>
        public int QUANTNOTAS { get; set; }
        public Nullable<decimal> VALORFINANCEIRO { get; set; }
        public Nullable<decimal> PESOBRUTO { get; set; }
        public Nullable<int> VOLUMETOTAL { get; set; }


        public SC_NotaTransportadora()
        {

        }

    }
}
