/*
 * Carries one flat row of duplicata, client, invoice and carrier fields, all settable, plus two
 * text labels. IDCARRO and CODTRA2 share the single backing field iDCARRO, with CODTRA2 as its
 * text form, so setting either one changes the other. DESCTRANSPCARRO reads that code to decide
 * how to label the carrier.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CamadaDados.Modelos
{
    public class SC_DupInadAcertoCarro
    {
        public String NOMEEMPRESA { get; set; }
        public String DESCTRANSPCARRO
        {
            get
            {
                // A null or "0" code leaves just the carrier name. Otherwise Convert.ToInt32 turns
                // the code back into its number, so vehicle 12 with carrier "X" gives "12 - X".
                if (!String.IsNullOrEmpty(this.CODTRA2) && this.CODTRA2 != "0")
                {
                    return String.Format("{0} - {1}",Convert.ToInt32(CODTRA2), this.NOMETRANSPORTADORA);
                }
                return this.NOMETRANSPORTADORA;
            }

        }

        public String NOMETRANSPORTADORA { get; set; }
        public String NOMEFANTASIACLIENTE { get; set; }
        public String TELEFONE1ENT { get; set; }
        public String NOMEBAIRROENT { get; set; }
        public String NOMECIDADEENT { get; set; }
        public String UFENT { get; set; }
        public int? IDEMP { get; set; }
        public int IDDUP { get; set; }
        public int? IDCLIENTE { get; set; }
        public String NUMERO { get; set; }
        public Decimal? VALORBRUTO { get; set; }
        public Decimal? VALORLIQUIDO { get; set; }
        public DateTime? DATAVENCIMENTO { get; set; }
        public Int16? CONFIRMAENTREGA { get; set; }
        public String DESCRICAOSTATUSENTREGA { get; set; }
        public String DESCARRO
        {
            get
            {
                // A null IDCARRO concatenates as empty text, giving "Carro - " alone.
                return "Carro - " + this.IDCARRO;
            }
        }
        public int IDNOTA { get; set; }
        public int IDTRA { get; set; }
        private int? iDCARRO;
        public int? IDCARRO
        {
            get
            {
                return iDCARRO;
            }
            set
            {
                iDCARRO = value;
            }
        }
        public String CODTRA2
        {
            get
            {
                if (this.IDCARRO == null)
                {
                    return null;
                }
                return this.IDCARRO.ToString();
            }
            set
            {
                // A null string clears the vehicle. Any other value must parse as an int: an empty
                // or non-numeric string makes Convert.ToInt32 throw FormatException, and an
                // out-of-range one throws OverflowException.
                this.iDCARRO = value != null ? (int?)Convert.ToInt32(value) : default(int?);
            }
        }

        public String NUMERONOTA { get; set; }
        public DateTime? DATASAIDA { get; set; }
        public DateTime? DATAENTREGAREAL { get; set; }
    }
}
