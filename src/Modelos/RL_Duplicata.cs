/*
 * Presents one duplicata with its linked company, bank, cash account, status and client as a
 * single flat object that can only be read. Each linked object sits in a private field behind a
 * property. While that field is null, the property's getter returns a freshly built empty
 * instance, so any flattened property such as NOMEBANCO or NOME can be read before the links are
 * assigned. The flattened properties only forward reads to those objects. The only writable
 * members are the link setters and TEXTOPADRAOBOLETO. DESCRECEBIMENTO and VALORJUROSDIA are
 * computed from the wrapped BD_Duplicata on every read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;

namespace CamadaDados.Modelos
{
    public class RL_Duplicata
    {
        /// <summary>
        /// Each member matches, by name, one of the five link properties in the first region below.
        /// The wrapped BD_Duplicata record itself has no member here.
        /// </summary>
        public enum TABELAS
        {
            BD_Banco,
            BD_Caixa,
            RL_Cliente,
            BD_DupStatus,
            BD_Empresa
        }
        //atributos especiais
        #region Atributos Classe Relacionamento


        private BD_Empresa bD_Empresa;
        /// <summary>
        /// Stored on this wrapper and not forwarded to any linked object, so it starts as null and
        /// keeps whatever a caller assigns.
        /// </summary>
        public String TEXTOPADRAOBOLETO { get; set; }
        public String DESCRECEBIMENTO
        {
            get
            {
                // Comparing the nullable flag with true sends both false and null to "A Pagar".
                // Only an explicit true yields "Receber".
                if (this.BD_Duplicata.ISRECEBIMENTO == true)
                    return "Receber";
                else
                    return "A Pagar";
            }

        }
        public Decimal VALORJUROSDIA 
        {
            get
            {
                // Daily interest is the gross value times the daily percentage, divided by 100,
                // with either missing value treated as zero. A gross of 1000 at 0.5 gives 1000 *
                // 0.5 / 100 = 5, and a null gross or rate gives 0. Decimal arithmetic keeps cents
                // exact.
                return this.BD_Duplicata.VALORBRUTO.GetValueOrDefault() * this.BD_Duplicata.PERCJUROSDIA.GetValueOrDefault() / 100;
            }
        }

        public BD_Empresa BD_Empresa
        {
            get
            {
                // The placeholder built here is not stored in the field, so each read while unset
                // yields a separate new object, and values written onto it are lost on the next
                // read. Only the setter keeps an object. The bank, cash, status, client and
                // duplicata links below follow the same pattern.
                if (bD_Empresa == null)
                {
                    return new BD_Empresa();
                }
                return bD_Empresa;
            }

            set
            {
                bD_Empresa = value;
            }
        }

        /// <summary>
        /// Name of the linked company. NOME, further down, comes from the client instead.
        /// </summary>
        public String NOMEEMPRESA
        {
            get
            {
                return this.BD_Empresa.NOME;
            }
        }


        BD_Banco bD_Banco;
        public BD_Banco BD_Banco
        {
            get
            {
                if (bD_Banco == null)
                {
                    return new BD_Banco();
                }
                return bD_Banco;
            }

            set
            {
                bD_Banco = value;
            }
        }

        /// <summary>
        /// This property and the six after it all read from the single BD_Banco link, so assigning
        /// another bank changes them together.
        /// </summary>
        public String NOMEBANCO
        {
            get
            {
                return this.BD_Banco.NOMEBANCO;
            }
        }

        public String CODIGOBANCO
        {
            get
            {
                return this.BD_Banco.CODIGOBANCO;
            }
        }

        public int? DIGITO
        {
            get
            {
                return this.BD_Banco.DIGITO;
            }
        }

        public String AGENCIA
        {
            get
            {
                return this.BD_Banco.AGENCIA;
            }
        }

        public String CONVENIO
        {
            get
            {
                return this.BD_Banco.CONVENIO;
            }
        }

        public String CONTACORRENTE
        {
            get
            {
                return this.BD_Banco.CONTACORRENTE;
            }
        }

        public String DACCONTACORRENTE
        {
            get
            {
                return this.BD_Banco.DACCONTACORRENTE;
            }
        }


        BD_Caixa bD_Caixa;
        public BD_Caixa BD_Caixa
        {
            get
            {
                if (bD_Caixa == null)
                {
                    return new BD_Caixa();
                }
                return bD_Caixa;
            }

            set
            {
                bD_Caixa = value;
            }
        }

        public String DESCCAIXA
        {
            get
            {
                return this.BD_Caixa.DESCRICAO;
            }
        }

        /// <summary>
        /// Taken from the cash account, not from the BD_Banco link, so it can name a different bank
        /// from the one that supplies NOMEBANCO and CODIGOBANCO when the two links are assigned
        /// separately.
        /// </summary>
        public int? IDBANCO
        {
            get
            {
                return this.BD_Caixa.IDBANCO;
            }
        }




        BD_DupStatus bD_DupStatus;
        public BD_DupStatus BD_DupStatus
        {
            get
            {
                if (bD_DupStatus == null)
                {
                    return new BD_DupStatus();
                }
                return bD_DupStatus;
            }

            set
            {
                bD_DupStatus = value;
            }
        }

        /// <summary>
        /// Read from whatever status object was assigned to BD_DupStatus. Nothing here ties it to
        /// IDSTATUSDUP, which is read from the duplicata record.
        /// </summary>
        public String DESCSTATUSDUP
        {
            get
            {
                return this.BD_DupStatus.DESCRICAO;
            }
        }



        RL_Cliente rL_Cliente;
        public RL_Cliente RL_Cliente
        {
            get
            {
                if (rL_Cliente == null)
                {
                    return new RL_Cliente();
                }
                return rL_Cliente;
            }

            set
            {
                rL_Cliente = value;
            }
        }

        /// <summary>
        /// NOME and the address fields after it are all forwarded from the linked client, not from
        /// the company or the duplicata.
        /// </summary>
        public String NOME
        {
            get
            {
                return this.RL_Cliente.NOME;
            }
        }

        public String NOMEFANTASIA
        {
            get
            {
                return this.RL_Cliente.NOMEFANTASIA;
            }
        }

        public String CNPJCPF
        {
            get
            {
                return this.RL_Cliente.CNPJCPF;
            }
        }

        public String MOTIVOBLOQUEIO
        {
            get
            {
                return this.RL_Cliente.MOTIVOBLOQUEIO;
            }
        }

        public String NOMEBAIRRO
        {
            get
            {
                return this.RL_Cliente.NOMEBAIRRO;
            }
        }

        public String NOMECIDADE
        {
            get
            {
                return this.RL_Cliente.NOMECIDADE;
            }
        }

        public String UF
        {
            get
            {
                return this.RL_Cliente.UF;
            }
        }

        public String CEP
        {
            get
            {
                return this.RL_Cliente.CEP;
            }
        }

        public String RUA
        {
            get
            {
                return this.RL_Cliente.RUA;
            }
        }

        /// <summary>
        /// Named differently here because NUMERO already exposes the duplicata's own number. This
        /// one forwards the client's address number.
        /// </summary>
        public String NUMEROENDERECO
        {
            get
            {
                return this.RL_Cliente.NUMERO;
            }
        }




        #endregion Atributos Classe Relacionamento

        #region Atributos Classe Modelo

        private BD_Duplicata bD_Duplicata;
        /// <summary>
        /// Backs every property in this region and both computed values at the top. While it is
        /// unset, each of those reads goes to a new placeholder created on that call.
        /// </summary>
        public BD_Duplicata BD_Duplicata
        {
            get
            {
                if (bD_Duplicata == null)
                {
                    return new BD_Duplicata();
                }
                return bD_Duplicata;
            }

            set
            {
                bD_Duplicata = value;
            }
        }
        /// <summary>
        /// IDEMP and IDDUP are non-nullable here, unlike most of the identifiers that follow.
        /// </summary>
        public int IDEMP
        {
            get
            {
                return this.BD_Duplicata.IDEMP;
            }
            
        }
        public int IDDUP
        {
            get
            {
                return this.BD_Duplicata.IDDUP;
            }
            
        }
        /// <summary>
        /// The duplicata's own number, not the client's address number exposed as NUMEROENDERECO.
        /// </summary>
        public String NUMERO
        {
            get
            {
                return this.BD_Duplicata.NUMERO;
            }
            
        }
        /// <summary>
        /// The three barcode strings are passed through as stored. Nothing in this class builds or
        /// checks them.
        /// </summary>
        public String BARRASNUMERO
        {
            get
            {
                return this.BD_Duplicata.BARRASNUMERO;
            }
            
        }
        public String BARRASCODIGO
        {
            get
            {
                return this.BD_Duplicata.BARRASCODIGO;
            }
            
        }
        public String BARRASDIGITAVEL
        {
            get
            {
                return this.BD_Duplicata.BARRASDIGITAVEL;
            }
            
        }
        public String CNABNUMERO
        {
            get
            {
                return this.BD_Duplicata.CNABNUMERO;
            }
            
        }
        public Boolean? ISRECEBIMENTO
        {
            get
            {
                return this.BD_Duplicata.ISRECEBIMENTO;
            }
            
        }
        public int? IDSTATUSDUP
        {
            get
            {
                return this.BD_Duplicata.IDSTATUSDUP;
            }
            
        }
        public int? IDORC
        {
            get
            {
                return this.BD_Duplicata.IDORC;
            }
            
        }
        public int? IDPED
        {
            get
            {
                return this.BD_Duplicata.IDPED;
            }
            
        }
        public int? IDNOTA
        {
            get
            {
                return this.BD_Duplicata.IDNOTA;
            }
            
        }
        public int? IDNOTACOMPRA
        {
            get
            {
                return this.BD_Duplicata.IDNOTACOMPRA;
            }
            
        }
        public int? IDCTRC
        {
            get
            {
                return this.BD_Duplicata.IDCTRC;
            }
            
        }
        public int? IDCTRCEMITIDO
        {
            get
            {
                return this.BD_Duplicata.IDCTRCEMITIDO;
            }
            
        }
        
        public String TEXTOIMPRESSO
        {
            get
            {
                return this.BD_Duplicata.TEXTOIMPRESSO;
            }
            
        }
        public DateTime? DATACRIACAO
        {
            get
            {
                return this.BD_Duplicata.DATACRIACAO;
            }
            
        }
        public DateTime? DATAVENCIMENTO
        {
            get
            {
                return this.BD_Duplicata.DATAVENCIMENTO;
            }
            
        }
        public DateTime? DATAEMISSAO
        {
            get
            {
                return this.BD_Duplicata.DATAEMISSAO;
            }
            
        }
        public DateTime? DATABAIXA
        {
            get
            {
                return this.BD_Duplicata.DATABAIXA;
            }
            
        }
        public DateTime? DATAPREVBAIXA
        {
            get
            {
                return this.BD_Duplicata.DATAPREVBAIXA;
            }
            
        }
        public DateTime? DATACANCEL
        {
            get
            {
                return this.BD_Duplicata.DATACANCEL;
            }
            
        }
        /// <summary>
        /// The monetary values below are nullable, except VALORCREDITO. VALORJUROS is the stored
        /// figure, while VALORJUROSDIA at the top is derived on each read.
        /// </summary>
        public Decimal? VALORBRUTO
        {
            get
            {
                return this.BD_Duplicata.VALORBRUTO;
            }
            
        }
        public Decimal? VALORLIQUIDO
        {
            get
            {
                return this.BD_Duplicata.VALORLIQUIDO;
            }
            
        }
        public Decimal? VALORBAIXA
        {
            get
            {
                return this.BD_Duplicata.VALORBAIXA;
            }
            
        }
        public Decimal? VALORJUROS
        {
            get
            {
                return this.BD_Duplicata.VALORJUROS;
            }
            
        }
        public Decimal? VALORDESCONTO
        {
            get
            {
                return this.BD_Duplicata.VALORDESCONTO;
            }
            
        }
        public Decimal? VALORDESPESASACESSORIAS
        {
            get
            {
                return this.BD_Duplicata.VALORDESPESASACESSORIAS;
            }
            
        }
        public Decimal? VALORMULTA
        {
            get
            {
                return this.BD_Duplicata.VALORMULTA;
            }
            
        }
        public Decimal? VALORADIANTAMENTO
        {
            get
            {
                return this.BD_Duplicata.VALORADIANTAMENTO;
            }
            
        }
        public Decimal? VALORDEVOLUCAO
        {
            get
            {
                return this.BD_Duplicata.VALORDEVOLUCAO;
            }
            
        }
        /// <summary>
        /// Non-nullable, unlike its neighbours, so it always yields a number.
        /// </summary>
        public Decimal VALORCREDITO
        {
            get
            {
                return this.BD_Duplicata.VALORCREDITO;
            }
            
        }
        /// <summary>
        /// Stored as a percentage. VALORJUROSDIA divides it by 100, so a value of 2 yields 2
        /// percent of the gross.
        /// </summary>
        public Decimal? PERCJUROSDIA
        {
            get
            {
                return this.BD_Duplicata.PERCJUROSDIA;
            }
            
        }
        public int? IDCLIENTE
        {
            get
            {
                return this.BD_Duplicata.IDCLIENTE;
            }
            
        }
        public int? IDCAIXA
        {
            get
            {
                return this.BD_Duplicata.IDCAIXA;
            }
            
        }
        public int? IDTIPODUP
        {
            get
            {
                return this.BD_Duplicata.IDTIPODUP;
            }
            
        }
        public int? IDDUPADIANTAMENTO
        {
            get
            {
                return this.BD_Duplicata.IDDUPADIANTAMENTO;
            }
            
        }
        public int? IDNATFIN
        {
            get
            {
                return this.BD_Duplicata.IDNATFIN;
            }
            
        }
        public int? IDTIPOREC
        {
            get
            {
                return this.BD_Duplicata.IDTIPOREC;
            }
            
        }
        public Boolean? ISIMPRESSO
        {
            get
            {
                return this.BD_Duplicata.ISIMPRESSO;
            }
            
        }
        public Int16? STATUSEXTRATO
        {
            get
            {
                return this.BD_Duplicata.STATUSEXTRATO;
            }
            
        }
        public String INFORMACAOADD
        {
            get
            {
                return this.BD_Duplicata.INFORMACAOADD;
            }
            
        }
        public Int16? CNABSTATUS
        {
            get
            {
                return this.BD_Duplicata.CNABSTATUS;
            }
            
        }

        public String USUARIOALTERACAO
        {
            get
            {
                return this.BD_Duplicata.USUARIOALTERACAO;
            }

        }
        public String USUARIOCRIACAO
        {
            get
            {
                return this.BD_Duplicata.USUARIOCRIACAO;
            }

        }
        public DateTime? DATAALTERACAO
        {
            get
            {
                return this.BD_Duplicata.DATAALTERACAO;
            }

        }
        /// <summary>
        /// The duplicata record's own field, separate from CNPJCPF, which comes from the linked
        /// client.
        /// </summary>
        public String CNPJ
        {
            get
            {
                return this.BD_Duplicata.CNPJ;
            }

        }

        public Boolean? ISCARTACOBRANCA
        {
            get
            {
                return this.BD_Duplicata.ISCARTACOBRANCA;
            }

        }

        public Int32? IDSTATUSCOBRANCA
        {
            get
            {
                return this.BD_Duplicata.IDSTATUSCOBRANCA;
            }

        }

        /// <summary>
        /// Like every property in this region it only has a getter. Changing it means changing the
        /// BD_Duplicata object that is assigned to the wrapper.
        /// </summary>
        public String CNABNUMEROCORRESPONDENTE
        {
            get
            {
                return this.BD_Duplicata.CNABNUMEROCORRESPONDENTE;
            }

        }



        #endregion Atributos Classe De dados
    }
}
