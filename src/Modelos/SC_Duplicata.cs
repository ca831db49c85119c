/*
 * Holds a duplicata together with its company, bank, cash, financial nature, status and client
 * details as one flat object of settable properties. Unlike RL_Duplicata, nothing is forwarded to
 * linked records. Two labels are computed from the stored values on every read. Clone returns a
 * copy that callers can edit independently of the source row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CamadaDados.Modelos
{
    public class SC_Duplicata : ICloneable
    {
        public int NUMINTERACOES { get; set; }
        public String TEXTOPADRAOBOLETO { get; set; }
        public String DESCRECEBIMENTO
        {
            get
            {
                // Both false and null give "A Pagar". Only an explicit true gives "Receber".
                if (this.ISRECEBIMENTO == true)
                    return "Receber";
                else
                    return "A Pagar";
            }

        }
        public Decimal VALORJUROSDIA
        {
            get
            {
                // Same formula as RL_Duplicata's. A gross of 250 at 2 percent gives 250 * 2 / 100
                // = 5, and a missing gross or rate counts as zero, giving 0.
                return this.VALORBRUTO.GetValueOrDefault() * this.PERCJUROSDIA.GetValueOrDefault() / 100;
            }
        }
        public String NOMEEMPRESA { get; set; }
        public String NOMEBANCO { get; set; }
        public String CODIGOBANCO { get; set; }
        public int? DIGITO { get; set; }
        public String AGENCIA { get; set; }
        public String CONVENIO { get; set; }
        public String CONTACORRENTE { get; set; }
        public String DACCONTACORRENTE { get; set; }
        public String DESCCAIXA { get; set; }
        public int? IDBANCO { get; set; }
        public String CODNATFIN { get; set; }
        public String DESCNATUREZAFIN { get; set; }
        public String DESCAUXNATUREZAFIN { get; set; }
        public String DESCSTATUSDUP { get; set; }
        public Boolean? RELCANCELADO { get; set; }
        /// <summary>
        /// Unlike the nullable flags around it, this one starts as false and can never be null.
        /// </summary>
        public Boolean ISPODEBAIXAR { get; set; }
        public String NOME { get; set; }
        public String NOMEFANTASIA { get; set; }
        public String CNPJCPF { get; set; }
        public String MOTIVOBLOQUEIO { get; set; }
        public String NOMEBAIRRO { get; set; }
        public String NOMECIDADE { get; set; }
        public String UF { get; set; }
        public String CEP { get; set; }
        public String RUA { get; set; }
        public String NUMEROENDERECO { get; set; }
        public int? IDEMP { get; set; }
        public int IDDUP { get; set; }
        public String NUMERO { get; set; }
        public String BARRASNUMERO { get; set; }
        public String BARRASCODIGO { get; set; }
        public String BARRASDIGITAVEL { get; set; }
        public String CNABNUMERO { get; set; }
        public Boolean? ISRECEBIMENTO { get; set; }
        public int? IDSTATUSDUP { get; set; }
        public int? IDORC { get; set; }
        public int? IDPED { get; set; }
        public int? IDNOTA { get; set; }
        public String TEXTOIMPRESSO { get; set; }
        public DateTime? DATACRIACAO { get; set; }
        public DateTime? DATAVENCIMENTO { get; set; }
        public DateTime? DATAEMISSAO { get; set; }
        public DateTime? DATABAIXA { get; set; }
        public DateTime? DATAPREVBAIXA { get; set; }
        public DateTime? DATACANCEL { get; set; }
        public Decimal? VALORBRUTO { get; set; }
        public Decimal? VALORLIQUIDO { get; set; }
        public Decimal? VALORBAIXA { get; set; }
        public Decimal? VALORJUROS { get; set; }
        public Decimal? VALORDESCONTO { get; set; }
        public Decimal? VALORDESPESASACESSORIAS { get; set; }
        public Decimal? VALORMULTA { get; set; }
        public Decimal? VALORADIANTAMENTO { get; set; }
        public Decimal? VALORDEVOLUCAO { get; set; }
        /// <summary>
        /// Non-nullable, so a new row reports 0 here rather than null.
        /// </summary>
        public Decimal VALORCREDITO { get; set; }
        public Decimal? PERCJUROSDIA { get; set; }
        public int? IDCLIENTE { get; set; }
        public int? IDCAIXA { get; set; }
        public int? IDTIPODUP { get; set; }
        public int? IDDUPADIANTAMENTO { get; set; }
        public int? IDNATFIN { get; set; }
        public int? IDTIPOREC { get; set; }
        public Boolean? ISIMPRESSO { get; set; }
        public Int16? STATUSEXTRATO { get; set; }
        public String INFORMACAOADD { get; set; }
        public Int16? CNABSTATUS { get; set; }
        public String USUARIOALTERACAO { get; set; }
        public String USUARIOCRIACAO { get; set; }
        public DateTime? DATAALTERACAO { get; set; }
        public String CNPJ { get; set; }
        public Boolean? ISCARTACOBRANCA { get; set; }
        public Int32? IDSTATUSCOBRANCA { get; set; }

        public object Clone()
        {
            // MemberwiseClone copies every field by value. All members are strings, value types or
            // nullables, and strings are immutable, so assigning a property on the clone never
            // changes the source.
            return this.MemberwiseClone();
        }
    }
}
