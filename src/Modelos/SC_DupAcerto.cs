/*
 * Flat row that carries every field of BD_DupAcerto plus columns drawn from the duplicata, the
 * client, the company, the receipt type and the extrato. Every member is a plain settable property
 * with no logic, so whatever builds the row must fill the joined columns. Each of those columns
 * may be left null.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class SC_DupAcerto {
        //nao faz parte da tabela do banco,mas eh usado em algumas views do SIsFar
        public string NOMEEMPRESA { get; set; }
        public string NOMEFANTASIACLIENTE { get; set; }
        public string CNPJCPFCLIENTE { get; set; }
        public string DESCTIPORECEBIMENTO { get; set; }
        public DateTime? DATAEXTRATO { get; set; }
        public string NUMERODUP { get; set; }

        /// <summary>
        /// IDEMP is nullable here, so a row built without the duplicata join still carries null and
        /// not 0.
        /// </summary>
        public int? IDEMP { get; set; }
        //parte da tabela sc_duplicata
        public int? IDCLIENTE { get; set; }
        public int? IDTIPOREC { get; set; }
        public int? IDTIPODUP { get; set; }
        public DateTime? DATABAIXA { get; set; }
        public string DESCRICAOTIPO { get; set; }
        //atributos da tabela
        public int IDDUP { get; set; }
        public int NSEQACERTO { get; set; }
        public int? IDACERTOTIPO { get; set; }
        public decimal? VALOR { get; set; }
        public string CHEQUENUMERO { get; set; }
        public string CHEQUEBANCO { get; set; }
        public string CHEQUEAGENCIA { get; set; }
        public DateTime? CHEQUEVENCIMENTO { get; set; }
        public int? IDEXTRATO { get; set; }
        public byte? ISPENDENCIA { get; set; }
        public int? IDCAIXA { get; set; }
    }
}
