/*
 * Flattened read model for a nota that holds twelve related objects: the BD_Nota itself, client,
 * payment condition, company, address, key, movement status, movement type, delivery-time type,
 * carrier, seller and SC_MovTempos. It exposes chosen fields of each as read-only properties.
 * Callers assign each related object through its setter. Every relation getter falls back to a new
 * default instance when its field is unset, so reading a flat property for a missing relation
 * returns that instance's defaults instead of throwing. DESCSTATUSTRANSMISSAO is the one value
 * that is set directly rather than derived.
 */
namespace CamadaDados.Modelos {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public class RL_Nota {
        //nao mapeado
        public BD_Cliente BD_Cliente {
            // The fallback instance is created on each read and never kept, which holds for every
            // relation getter in this class. Anything written to the returned object is therefore
            // discarded, and only the setter attaches a real instance.
            get {
                if (bD_Cliente == null) {
                    return new BD_Cliente();
                } else {
                    return bD_Cliente;
                }
            }
            set { bD_Cliente = value; }
        }
        private BD_Cliente bD_Cliente;

        public string NOMEFANTCLIENTE {
            get { return this.BD_Cliente.NOMEFANTASIA; }
        }

        public bool ISCLIENTEREPOSICAO {
            // GetValueOrDefault turns a null ISREPOSICAOESTOQUE into false. A client without the
            // flag and a nota with no client assigned both read as false.
            get { return this.BD_Cliente.ISREPOSICAOESTOQUE.GetValueOrDefault(); }
        }

        public BD_CondPagamento BD_CondPagamento {
            get {
                if (bD_CondPagamento == null) {
                    return new BD_CondPagamento();
                } else {
                    return bD_CondPagamento;
                }
            }
            set { bD_CondPagamento = value; }
        }
        private BD_CondPagamento bD_CondPagamento;

        public string DESCCONDPAG {
            get { return this.BD_CondPagamento.DESCRICAO; }
        }

        public BD_Empresa BD_Empresa {
            get {
                if (bD_Empresa == null) {
                    return new BD_Empresa();
                } else {
                    return bD_Empresa;
                }
            }
            set { bD_Empresa = value; }
        }
        private BD_Empresa bD_Empresa;

        public string NOMEEMPRESA {
            get { return this.BD_Empresa.NOME; }
        }

        public RL_Endereco RL_Endereco {
            get {
                if (rL_Endereco == null) {
                    return new RL_Endereco();
                } else {
                    return rL_Endereco;
                }
            }
            set { rL_Endereco = value; }
        }
        private RL_Endereco rL_Endereco;

        /// <summary>
        /// Bairro, cidade and UF come from the RL_Endereco relation, not from BD_Cliente. With no
        /// address assigned, they return whatever a new RL_Endereco holds.
        /// </summary>
        public string NOMEBAIRRO {
            get { return this.RL_Endereco.NOMEBAIRRO; }
        }
        public string NOMECIDADE {
            get { return this.RL_Endereco.NOMECIDADE; }
        }
        public string UF {
            get { return this.RL_Endereco.UF; }
        }

        public BD_NotaChave BD_NotaChave {
            get {
                if (bD_NotaChave == null) {
                    return new BD_NotaChave();
                } else {
                    return bD_NotaChave;
                }
            }
            set { bD_NotaChave = value; }
        }
        private BD_NotaChave bD_NotaChave;

        public string CHAVE {
            get { return this.BD_NotaChave.CHAVE; }
        }

        public BD_StatusMov BD_StatusMov {
            get {
                if (bD_StatusMov == null) {
                    return new BD_StatusMov();
                } else {
                    return bD_StatusMov;
                }
            }
            set { bD_StatusMov = value; }
        }
        private BD_StatusMov bD_StatusMov;

        public string DESCSTATUSMOV {
            get { return this.BD_StatusMov.DESCRICAO; }
        }

        /// <summary>
        /// Unlike the other flat properties, this has no source object behind it, so it stays null
        /// unless a caller sets it.
        /// </summary>
        public string DESCSTATUSTRANSMISSAO { get; set; }

        public BD_TipoMovimento BD_TipoMovimento {
            get {
                if (bD_TipoMovimento == null) {
                    return new BD_TipoMovimento();
                } else {
                    return bD_TipoMovimento;
                }
            }
            set { bD_TipoMovimento = value; }
        }
        private BD_TipoMovimento bD_TipoMovimento;

        /// <summary>
        /// IDTIPOMOV and ISITINERANTE are non-nullable. An unset movement type therefore shows up
        /// as the values of a new BD_TipoMovimento instead of null, which a caller cannot tell
        /// apart from a real type holding those values.
        /// </summary>
        public int IDTIPOMOV {
            get { return this.BD_TipoMovimento.IDTIPOMOV; }
        }
        public bool ISITINERANTE {
            get { return this.BD_TipoMovimento.ISITINERANTE; }
        }
        public string NOMETIPOMOVIMENTO {
            get { return this.BD_TipoMovimento.NOME; }
        }

        public BD_TipoPrazoEntrega BD_TipoPrazoEntrega {
            get {
                if (bD_TipoPrazoEntrega == null) {
                    return new BD_TipoPrazoEntrega();
                } else {
                    return bD_TipoPrazoEntrega;
                }
            }
            set { bD_TipoPrazoEntrega = value; }
        }
        private BD_TipoPrazoEntrega bD_TipoPrazoEntrega;

        public string DESCTIPOPRAZO {
            get { return this.BD_TipoPrazoEntrega.DESCRICAO; }
        }

        public BD_Transportadora BD_Transportadora {
            get {
                if (bD_Transportadora == null) {
                    return new BD_Transportadora();
                } else {
                    return bD_Transportadora;
                }
            }
            set { bD_Transportadora = value; }
        }
        private BD_Transportadora bD_Transportadora;

        public string NOMETRANSP {
            get { return this.BD_Transportadora.NOMEFANTASIA; }
        }

        public BD_Vendedor BD_Vendedor {
            get {
                if (bD_Vendedor == null) {
                    return new BD_Vendedor();
                } else {
                    return bD_Vendedor;
                }
            }
            set { bD_Vendedor = value; }
        }
        private BD_Vendedor bD_Vendedor;

        public string NOMEVENDEDOR {
            get { return this.BD_Vendedor.NOME; }
        }
        /// <summary>
        /// This is read from BD_Nota itself, not from a separate relation object, so it needs only
        /// BD_Nota to be assigned.
        /// </summary>
        public string TEXTOSUFRAMA {
            get { return this.BD_Nota.TEXTOSUFRAMA; }
        }

        public SC_MovTempos SC_MovTempos {
            get {
                if (sC_MovTempos == null) {
                    return new SC_MovTempos();
                } else {
                    return sC_MovTempos;
                }
            }
            set { sC_MovTempos = value; }
        }
        private SC_MovTempos sC_MovTempos;

        public int IDMOVTEMPOS {
            get { return this.SC_MovTempos.IDMOVTEMPOS; }
        }
        public short? CONFIRMAENTREGA {
            get { return this.SC_MovTempos.CONFIRMAENTREGA; }
        }
        public short? FORMAPG {
            get { return this.SC_MovTempos.FORMAPG; }
        }
        public string NUMCOLETA {
            get { return this.SC_MovTempos.NUMCOLETA; }
        }
        /// <summary>
        /// This maps to DESCSIMPLESCONFIRMA of SC_MovTempos, not to a field with the same name.
        /// </summary>
        public string DESCSTATUSMOVTEMPOS {
            get { return this.SC_MovTempos.DESCSIMPLESCONFIRMA; }
        }

        /// <summary>
        /// The nota itself, which backs every property from here to the end of the class and also
        /// TEXTOSUFRAMA above. An unset nota yields a fresh BD_Nota on each read, like the other
        /// relations.
        /// </summary>
        public BD_Nota BD_Nota {
            get {
                if (bD_Nota == null) {
                    return new BD_Nota();
                } else {
                    return bD_Nota;
                }
            }
            set { bD_Nota = value; }
        }
        private BD_Nota bD_Nota;

        /// <summary>
        /// IDEMP and IDNOTA are plain ints, so with no nota assigned they report what a new BD_Nota
        /// holds rather than null.
        /// </summary>
        public int IDEMP {
            get { return this.BD_Nota.IDEMP; }
        }
        public int IDNOTA {
            get { return this.BD_Nota.IDNOTA; }
        }
        /// <summary>
        /// These ids are read from BD_Nota and are not compared with the related objects assigned
        /// above. IDCLIENTE and BD_Cliente, for example, are set separately and can refer to
        /// different rows.
        /// </summary>
        public int? IDCLIENTE {
            get { return this.BD_Nota.IDCLIENTE; }
        }
        public int? IDVEN {
            get { return this.BD_Nota.IDVEN; }
        }
        public int? IDTRA {
            get { return this.BD_Nota.IDTRA; }
        }
        public int? IDTIPOPRAZO {
            get { return this.BD_Nota.IDTIPOPRAZO; }
        }
        public int? IDCONDPAG {
            get { return this.BD_Nota.IDCONDPAG; }
        }
        public int? VOLUME {
            get { return this.BD_Nota.VOLUME; }
        }
        public string CODUSUARIO {
            get { return this.BD_Nota.CODUSUARIO; }
        }
        public string CODTIPOMOV {
            get { return this.BD_Nota.CODTIPOMOV; }
        }
        public string CODSTATUSMOV {
            get { return this.BD_Nota.CODSTATUSMOV; }
        }
        public string NUMERONOTA {
            get { return this.BD_Nota.NUMERONOTA; }
        }
        public DateTime? DATACRIACAO {
            get { return this.BD_Nota.DATACRIACAO; }
        }
        public DateTime? DATAEMISSAO {
            get { return this.BD_Nota.DATAEMISSAO; }
        }
        public DateTime? DATASAIDA {
            get { return this.BD_Nota.DATASAIDA; }
        }
        public DateTime? DATAENTREGA {
            get { return this.BD_Nota.DATAENTREGA; }
        }
        public DateTime? DATAENTREGAREAL {
            get { return this.BD_Nota.DATAENTREGAREAL; }
        }
        public DateTime? DATAPREVENTREGA {
            get { return this.BD_Nota.DATAPREVENTREGA; }
        }
        public DateTime? DATACANCELAMENTOMOV {
            get { return this.BD_Nota.DATACANCELAMENTOMOV; }
        }
        /// <summary>
        /// The money and weight values stay nullable, so totals built from them must treat null
        /// explicitly.
        /// </summary>
        public decimal? VALORBRUTO {
            get { return this.BD_Nota.VALORBRUTO; }
        }
        public decimal? VALORLIQUIDO {
            get { return this.BD_Nota.VALORLIQUIDO; }
        }
        public decimal? VALORFINANCEIRO {
            get { return this.BD_Nota.VALORFINANCEIRO; }
        }
        public decimal? VALORAFATURAR {
            get { return this.BD_Nota.VALORAFATURAR; }
        }
        public decimal? PESOLIQUIDO {
            get { return this.BD_Nota.PESOLIQUIDO; }
        }
        public string INFOENTREGA {
            get { return this.BD_Nota.INFOENTREGA; }
        }
        public string DISPOSITIVOLEGAL {
            get { return this.BD_Nota.DISPOSITIVOLEGAL; }
        }
        public bool? ISFRETEFOB {
            get { return this.BD_Nota.ISFRETEFOB; }
        }

        /// <summary>
        /// Lists related table names, including BD_MovSuframa, which has no property here, and
        /// leaving out BD_Nota. Because it is nested, callers refer to it as RL_Nota.TABELAS.
        /// </summary>
        public enum TABELAS {
            BD_Cliente,
            BD_CondPagamento,
            BD_Empresa,
            RL_Endereco,
            BD_MovSuframa,
            SC_MovTempos,
            BD_NotaChave,
            BD_StatusMov,
            BD_TipoMovimento,
            BD_TipoPrazoEntrega,
            BD_Transportadora,
            BD_Vendedor
        }
    }
}
