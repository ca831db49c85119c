/*
 * Builds flattened read models for a client and its address, and declares plain row classes for
 * notes, stock, transport and related records. RL_Cliente and RL_Endereco hold several BD_ objects
 * behind settable properties. Their getters hand back a new empty instance while nothing is
 * assigned, and many read-only pass-through properties reach into those objects, so callers assign
 * the parts first and then read flat fields. Client address fields go through
 * RL_EnderecoPrincipal, which applies the same fallback to its own parts, so one read can cross
 * two levels of substitution. The other classes only store values: BD_EmissorNotas derives one
 * property and BD_EstoqueBobina can copy itself.
 */
using System;

namespace CamadaDados.Modelos
{
    /// <summary>
    /// Read model that joins a BD_Cliente with its segment, seller, client type and main address.
    /// It exposes their columns as flat read-only properties, and only the five related-object
    /// properties can be written. No shown member fills the parts, so every flat value depends on
    /// what was assigned through the setters before it is read.
    /// </summary>
    public class RL_Cliente
    {
        #region Atributos

        #endregion

        #region Propriedades

        /// <summary>
        /// Its members are spelled like four of the related types held below.
        /// </summary>
        public enum TABELAS
        {
            BD_ClienteSegmento, BD_Vendedor, BD_ClienteTipo, RL_Endereco
        }

        /// <summary>
        /// Stays null until the setter runs, because the getter below returns its fallback without
        /// storing it here.
        /// </summary>
        private BD_ClienteSegmento bD_ClienteSegmento;
        public BD_ClienteSegmento BD_ClienteSegmento
        {

            get
            {

                // While unset, each read builds a fresh BD_ClienteSegmento, so two reads return
                // different objects and any change made to the returned fallback is lost. Assign
                // an instance through the setter to get a stable object whose edits are kept.
                if (bD_ClienteSegmento == null)
                {

                    return new BD_ClienteSegmento();

                }

                else
                {

                    return bD_ClienteSegmento;

                }

            }
            set
            {

                bD_ClienteSegmento = value;

            }

        }

        /// <summary>
        /// Reads DESCRICAO from BD_ClienteSegmento, not from BD_Cliente. The client type's
        /// description is exposed separately as DESCRICAOCLIENTETIPO. With no segment assigned,
        /// this gives whatever DESCRICAO a newly constructed BD_ClienteSegmento holds.
        /// </summary>
        public string DESCRICAO
        {

            get
            {

                return this.BD_ClienteSegmento.DESCRICAO;

            }

        }

        /// <summary>
        /// Null until assigned; the getter does not cache its substitute.
        /// </summary>
        private BD_Vendedor bD_Vendedor;
        public BD_Vendedor BD_Vendedor
        {

            get
            {

                // Same fallback as the segment: a new BD_Vendedor on each read while unset, so
                // writes to it are discarded.
                if (bD_Vendedor == null)
                {

                    return new BD_Vendedor();

                }

                else
                {

                    return bD_Vendedor;

                }

            }
            set
            {

                bD_Vendedor = value;

            }

        }

        /// <summary>
        /// The seller's NOME, kept apart from the client's own NOME property further down, which
        /// reads BD_Cliente.
        /// </summary>
        public string NOMEVENDEDOR
        {

            get
            {

                return this.BD_Vendedor.NOME;

            }

        }

        /// <summary>
        /// Main address holder, itself an RL_Endereco with its own fallbacks, so address reads here
        /// can cross two levels.
        /// </summary>
        private RL_Endereco rL_EnderecoPrincipal;
        public RL_Endereco RL_EnderecoPrincipal
        {

            get
            {

                // While unset, a new RL_Endereco is returned, whose own parts are also unset.
                // Every address property below then falls back twice: first to this empty
                // RL_Endereco, then to a new BD_Bairro, BD_Cidade, BD_Pais or BD_Endereco inside
                // it.
                if (rL_EnderecoPrincipal == null)
                {

                    return new RL_Endereco();

                }

                else
                {

                    return rL_EnderecoPrincipal;

                }

            }

            set
            {

                rL_EnderecoPrincipal = value;

            }

        }

        /// <summary>
        /// Traced for a client with no address assigned: RL_EnderecoPrincipal gives a new
        /// RL_Endereco, its BD_Bairro gives a new BD_Bairro, and the result is that object's
        /// BAIRRO. No null dereference happens at either step.
        /// </summary>
        public string NOMEBAIRRO
        {

            get
            {

                return RL_EnderecoPrincipal.NOMEBAIRRO;

            }

        }

        public string NOMECIDADE
        {

            get
            {

                return RL_EnderecoPrincipal.NOMECIDADE;

            }

        }

        /// <summary>
        /// Maps to RL_Endereco.PAIS, which is BD_Pais.DESCRICAO. It does not depend on IDPAIS,
        /// which comes from BD_Endereco instead.
        /// </summary>
        public string NOMEPAIS
        {

            get
            {

                return RL_EnderecoPrincipal.PAIS;

            }

        }

        /// <summary>
        /// Comes from the city object's IDREGIAO, not from BD_Endereco, so it follows whichever
        /// BD_Cidade was assigned on the address.
        /// </summary>
        public Int16? IDREGIAOCIDADE
        {

            get
            {

                return RL_EnderecoPrincipal.IDREGIAOCIDADE;

            }

        }

        /// <summary>
        /// Non-nullable, so an absent address cannot be told apart here from a real IDENDTIPO equal
        /// to the default a new BD_Endereco carries.
        /// </summary>
        public int IDENDTIPO
        {

            get
            {

                return RL_EnderecoPrincipal.IDENDTIPO;

            }

        }

        public string CEP
        {

            get
            {

                return RL_EnderecoPrincipal.CEP;

            }

        }

        /// <summary>
        /// Read from the BD_Endereco row. Nothing in these classes checks it against the BD_Pais
        /// object that feeds NOMEPAIS, and the same holds for IDCIDADE and IDBAIRRO against their
        /// name properties.
        /// </summary>
        public int? IDPAIS
        {

            get
            {

                return RL_EnderecoPrincipal.IDPAIS;

            }

        }

        public string UF
        {

            get
            {

                return RL_EnderecoPrincipal.UF;

            }

        }

        public int? IDCIDADE
        {

            get
            {

                return RL_EnderecoPrincipal.IDCIDADE;

            }

        }

        public int? IDTIPOBAIRRO
        {

            get
            {

                return RL_EnderecoPrincipal.IDTIPOBAIRRO;

            }

        }

        public int? IDBAIRRO
        {

            get
            {

                return RL_EnderecoPrincipal.IDBAIRRO;

            }

        }

        public int? IDTIPORUA
        {

            get
            {

                return RL_EnderecoPrincipal.IDTIPORUA;

            }

        }

        public string RUA
        {

            get
            {

                return RL_EnderecoPrincipal.RUA;

            }

        }

        public string NUMERO
        {

            get
            {

                return RL_EnderecoPrincipal.NUMERO;

            }

        }

        public string COMPLEMENTO
        {

            get
            {

                return RL_EnderecoPrincipal.COMPLEMENTO;

            }

        }

        public string TELEFONE1
        {

            get
            {

                return RL_EnderecoPrincipal.TELEFONE1;

            }

        }

        public string TELEFONE2
        {

            get
            {

                return RL_EnderecoPrincipal.TELEFONE2;

            }

        }

        public string CELULAR
        {

            get
            {

                return RL_EnderecoPrincipal.CELULAR;

            }

        }

        public string NOMECONTATO
        {

            get
            {

                return RL_EnderecoPrincipal.NOMECONTATO;

            }

        }

        public string EMAIL
        {

            get
            {

                return RL_EnderecoPrincipal.EMAIL;

            }

        }

        public string CAIXAPOSTAL
        {

            get
            {

                return RL_EnderecoPrincipal.CAIXAPOSTAL;

            }

        }

        /// <summary>
        /// Main client row. The class's own columns from IDCLIENTE through TEMCARTAIPI all read
        /// from it.
        /// </summary>
        private BD_Cliente bD_Cliente;
        public BD_Cliente BD_Cliente
        {

            get
            {

                // While unset, each read yields a new BD_Cliente, so every client column reads as
                // that type's defaults and edits to the returned object are not kept.
                if (bD_Cliente == null)
                {

                    return new BD_Cliente();

                }

                else
                {

                    return bD_Cliente;

                }

            }
            set
            {

                bD_Cliente = value;

            }

        }

        /// <summary>
        /// Non-nullable int taken from BD_Cliente. It is independent of RL_EnderecoPrincipal's
        /// IDCLIENTE, which comes from the address row and is nullable.
        /// </summary>
        public int IDCLIENTE
        {

            get
            {

                return this.BD_Cliente.IDCLIENTE;

            }

        }

        public string NOMEFANTASIA
        {

            get
            {

                return this.BD_Cliente.NOMEFANTASIA;

            }

        }

        public string NOME
        {

            get
            {

                return this.BD_Cliente.NOME;

            }

        }

        public string CNPJCPF
        {

            get
            {

                return this.BD_Cliente.CNPJCPF;

            }

        }

        public string INSCRESTADUAL
        {

            get
            {

                return this.BD_Cliente.INSCRESTADUAL;

            }

        }

        public int? IDTIPOCADASTRO
        {

            get
            {

                return this.BD_Cliente.IDTIPOCADASTRO;

            }

        }

        public int? IDCLIENTEMASTER
        {

            get
            {

                return this.BD_Cliente.IDCLIENTEMASTER;

            }

        }

        public string EMAILXML
        {

            get
            {

                return this.BD_Cliente.EMAILXML;

            }

        }

        public Int16? ISENDENTREGADIFERENTE
        {

            get
            {

                return this.BD_Cliente.ISENDENTREGADIFERENTE;

            }

        }

        public string INFOENTREGA
        {

            get
            {

                return this.BD_Cliente.INFOENTREGA;

            }

        }

        /// <summary>
        /// Id column of BD_Cliente. It is not linked to the BD_ClienteTipo object behind
        /// DESCRICAOCLIENTETIPO and the DIFAL values, so the two can disagree if assigned
        /// separately.
        /// </summary>
        public int? IDCLIENTETIPO
        {

            get
            {

                return this.BD_Cliente.IDCLIENTETIPO;

            }

        }

        /// <summary>
        /// Plain bool, so an unassigned client reads as whatever ATIVO a new BD_Cliente starts with
        /// rather than as null.
        /// </summary>
        public bool ATIVO
        {

            get
            {

                return this.BD_Cliente.ATIVO;

            }

        }

        public bool? LIMITECREDITO
        {

            get
            {

                return this.BD_Cliente.LIMITECREDITO;

            }

        }

        public DateTime? DATACRIACAO
        {

            get
            {

                return this.BD_Cliente.DATACRIACAO;

            }

        }

        public string MOTIVOBLOQUEIO
        {

            get
            {

                return this.BD_Cliente.MOTIVOBLOQUEIO;

            }

        }

        public int? IDARQUIVO
        {

            get
            {

                return this.BD_Cliente.IDARQUIVO;

            }

        }

        public Int16? DIASEMANA
        {

            get
            {

                return this.BD_Cliente.DIASEMANA;

            }

        }

        public int? IDPERIODICIDADE
        {

            get
            {

                return this.BD_Cliente.IDPERIODICIDADE;

            }

        }

        public string INSCRMUNICIPAL
        {

            get
            {

                return this.BD_Cliente.INSCRMUNICIPAL;

            }

        }

        public string CODIGOSUFRAMA
        {

            get
            {

                return this.BD_Cliente.CODIGOSUFRAMA;

            }

        }

        public string PESSOAFISOUJUR
        {

            get
            {

                return this.BD_Cliente.PESSOAFISOUJUR;

            }

        }

        public bool? ISOPTANTEPELOSIMPLES
        {

            get
            {

                return this.BD_Cliente.ISOPTANTEPELOSIMPLES;

            }

        }

        public string CODUSUARIOCRIACAO
        {

            get
            {

                return this.BD_Cliente.CODUSUARIOCRIACAO;

            }

        }

        public int? IDTIPOPRAZO
        {

            get
            {

                return this.BD_Cliente.IDTIPOPRAZO;

            }

        }

        /// <summary>
        /// Stored id from BD_Cliente, separate from the BD_ClienteSegmento object that supplies
        /// DESCRICAO.
        /// </summary>
        public int? IDSEGMENTO
        {

            get
            {

                return this.BD_Cliente.IDSEGMENTO;

            }

        }

        public int? IDCONDPAG
        {

            get
            {

                return this.BD_Cliente.IDCONDPAG;

            }

        }

        /// <summary>
        /// Stored id from BD_Cliente. NOMEVENDEDOR reads the separately assigned BD_Vendedor
        /// object, and nothing here checks that the two match.
        /// </summary>
        public int? IDVEN
        {

            get
            {

                return this.BD_Cliente.IDVEN;

            }

        }

        public Int16? CIFFOB
        {

            get
            {

                return this.BD_Cliente.CIFFOB;

            }

        }

        public int? IDTRA
        {

            get
            {

                return this.BD_Cliente.IDTRA;

            }

        }

        public int? IDTRAREDESPACHO
        {

            get
            {

                return this.BD_Cliente.IDTRAREDESPACHO;

            }

        }

        public int? IDCARRO
        {

            get
            {

                return this.BD_Cliente.IDCARRO;

            }

        }

        public bool? ISDESCISS
        {

            get
            {

                return this.BD_Cliente.ISDESCISS;

            }

        }

        public bool? ISCONTRIBUINTE
        {

            get
            {

                return this.BD_Cliente.ISCONTRIBUINTE;

            }

        }

        public string MOTIVOSEMROTA
        {

            get
            {

                return this.BD_Cliente.MOTIVOSEMROTA;

            }

        }

        public string INFOPRODUCAO
        {

            get
            {

                return this.BD_Cliente.INFOPRODUCAO;

            }

        }

        public bool? ISREPOSICAOESTOQUE
        {

            get
            {

                return this.BD_Cliente.ISREPOSICAOESTOQUE;

            }

        }

        public bool? ISCADASTRADOSUFRAMA
        {

            get
            {

                return this.BD_Cliente.ISCADASTRADOSUFRAMA;

            }

        }

        public DateTime? VALIDADESUFRAMA
        {

            get
            {

                return this.BD_Cliente.VALIDADESUFRAMA;

            }

        }

        public Int16? TIPOUTILIZACAO
        {

            get
            {

                return this.BD_Cliente.TIPOUTILIZACAO;

            }

        }

        public decimal? LATITUDE
        {

            get
            {

                return this.BD_Cliente.LATITUDE;

            }

        }

        public decimal? LONGITUDE
        {

            get
            {

                return this.BD_Cliente.LONGITUDE;

            }

        }

        public string FACEBOOK
        {

            get
            {

                return this.BD_Cliente.FACEBOOK;

            }

        }

        public string TWITTER
        {

            get
            {

                return this.BD_Cliente.TWITTER;

            }

        }

        public string INSTAGRAM
        {

            get
            {

                return this.BD_Cliente.INSTAGRAM;

            }

        }

        public string INFOFATURAMENTO
        {

            get
            {

                return this.BD_Cliente.INFOFATURAMENTO;

            }

        }

        public bool? TEMCARTAIPI
        {

            get
            {

                return this.BD_Cliente.TEMCARTAIPI;

            }

        }

        /// <summary>
        /// Client type holder. It feeds DESCRICAOCLIENTETIPO, DESCRICAOAUXCLIENTETIPO and the three
        /// DIFAL values.
        /// </summary>
        private BD_ClienteTipo bD_ClienteTipo;
        public BD_ClienteTipo BD_ClienteTipo
        {

            get
            {

                // Same non-caching fallback: a fresh BD_ClienteTipo per read while unset.
                if (bD_ClienteTipo == null)
                {

                    return new BD_ClienteTipo();

                }

                else
                {

                    return bD_ClienteTipo;

                }

            }
            set
            {

                bD_ClienteTipo = value;

            }

        }

        /// <summary>
        /// Renamed pass-through of BD_ClienteTipo.DESCRICAO, so it does not clash with the
        /// segment-based DESCRICAO above.
        /// </summary>
        public string DESCRICAOCLIENTETIPO
        {

            get
            {

                return this.BD_ClienteTipo.DESCRICAO;

            }

        }

        public string DESCRICAOAUXCLIENTETIPO
        {

            get
            {

                return this.BD_ClienteTipo.DESCRICAOAUX;

            }

        }

        /// <summary>
        /// DIFAL, DIFALORIGEM and DIFALDESTINO come from the client type object, not from
        /// BD_Cliente.
        /// </summary>
        public Int16? DIFAL
        {

            get
            {

                return this.BD_ClienteTipo.DIFAL;

            }

        }

        public decimal? DIFALORIGEM
        {

            get
            {

                return this.BD_ClienteTipo.DIFALORIGEM;

            }

        }

        public decimal? DIFALDESTINO
        {

            get
            {

                return this.BD_ClienteTipo.DIFALDESTINO;

            }

        }


        #endregion

        #region CTOR

        /// <summary>
        /// Leaves all five related references null; the getters supply substitutes until the
        /// setters are called.
        /// </summary>
        public RL_Cliente() { }

        #endregion
    }

    /// <summary>
    /// Read model for one address: a BD_Endereco row joined with its neighbourhood, city, state and
    /// country objects. Each part uses the same non-caching fallback as RL_Cliente, and the flat
    /// properties are read-only pass-throughs into them.
    /// </summary>
    public class RL_Endereco
    {
        #region Atributos

        #endregion

        #region Propriedades

        /// <summary>
        /// Null until assigned; the getter does not store its substitute here.
        /// </summary>
        private BD_Bairro bD_Bairro;
        public BD_Bairro BD_Bairro
        {

            get
            {

                // Each read while unset returns a new BD_Bairro, so changes made to the result are
                // not kept.
                if (bD_Bairro == null)
                {

                    return new BD_Bairro();

                }

                else
                {

                    return bD_Bairro;

                }

            }
            set
            {

                bD_Bairro = value;

            }

        }

        /// <summary>
        /// Exposes BD_Bairro.BAIRRO under the name NOMEBAIRRO.
        /// </summary>
        public string NOMEBAIRRO
        {

            get
            {

                return this.BD_Bairro.BAIRRO;

            }

        }

        /// <summary>
        /// Feeds both NOMECIDADE and IDREGIAOCIDADE.
        /// </summary>
        private BD_Cidade bD_Cidade;
        public BD_Cidade BD_Cidade
        {

            get
            {

                // A fresh BD_Cidade per read while unset; assign one to keep edits.
                if (bD_Cidade == null)
                {

                    return new BD_Cidade();

                }

                else
                {

                    return bD_Cidade;

                }

            }
            set
            {

                bD_Cidade = value;

            }

        }

        /// <summary>
        /// The city's NOME; IDCIDADE below comes from BD_Endereco instead.
        /// </summary>
        public string NOMECIDADE
        {

            get
            {

                return this.BD_Cidade.NOME;

            }

        }

        public Int16? IDREGIAOCIDADE
        {

            get
            {

                return this.BD_Cidade.IDREGIAO;

            }

        }

        /// <summary>
        /// Feeds only ALIQINTERNAESTADO; the UF property reads BD_Endereco, not this object.
        /// </summary>
        private BD_Estado bD_Estado;
        public BD_Estado BD_Estado
        {

            get
            {

                // A new BD_Estado per read while unset, so ALIQINTERNAESTADO then gives a new
                // instance's ALIQINTERNA.
                if (bD_Estado == null)
                {

                    return new BD_Estado();

                }

                else
                {

                    return bD_Estado;

                }

            }
            set
            {

                bD_Estado = value;

            }

        }

        /// <summary>
        /// Pass-through of BD_Estado.ALIQINTERNA. RL_Cliente does not forward it, so reach it
        /// through RL_EnderecoPrincipal.
        /// </summary>
        public decimal? ALIQINTERNAESTADO
        {

            get
            {

                return this.BD_Estado.ALIQINTERNA;

            }

        }

        /// <summary>
        /// Feeds only PAIS.
        /// </summary>
        private BD_Pais bD_Pais;
        public BD_Pais BD_Pais
        {

            get
            {

                // While unset, returns a new BD_Pais on every read.
                if (bD_Pais == null)
                {

                    return new BD_Pais();

                }

                else
                {

                    return bD_Pais;

                }

            }
            set
            {

                bD_Pais = value;

            }

        }

        /// <summary>
        /// Description of the assigned BD_Pais; RL_Cliente republishes it as NOMEPAIS.
        /// </summary>
        public string PAIS
        {
            get
            {
                return this.BD_Pais.DESCRICAO;

            }
        }

        /// <summary>
        /// Address row that supplies IDENDERECO and every property from IDCLIENTE to CAIXAPOSTAL.
        /// </summary>
        private BD_Endereco bD_Endereco;
        public BD_Endereco BD_Endereco
        {

            get
            {

                // A new BD_Endereco per read while unset, so all those properties read as that
                // type's defaults.
                if (bD_Endereco == null)
                {

                    return new BD_Endereco();

                }

                else
                {

                    return bD_Endereco;

                }

            }
            set
            {

                bD_Endereco = value;

            }

        }

        /// <summary>
        /// Non-nullable, so an address with no BD_Endereco assigned reads as a new instance's
        /// IDENDERECO rather than null.
        /// </summary>
        public int IDENDERECO
        {

            get
            {

                return this.BD_Endereco.IDENDERECO;

            }

        }

        public int? IDCLIENTE
        {

            get
            {

                return this.BD_Endereco.IDCLIENTE;

            }

        }

        public int IDENDTIPO
        {

            get
            {

                return this.BD_Endereco.IDENDTIPO;

            }

        }

        public string CEP
        {

            get
            {

                return this.BD_Endereco.CEP;

            }

        }

        public int? IDPAIS
        {

            get
            {

                return this.BD_Endereco.IDPAIS;

            }

        }

        /// <summary>
        /// Taken from the address row as text; not cross-checked with the BD_Estado object.
        /// </summary>
        public string UF
        {

            get
            {

                return this.BD_Endereco.UF;

            }

        }

        public int? IDCIDADE
        {

            get
            {

                return this.BD_Endereco.IDCIDADE;

            }

        }

        public int? IDTIPOBAIRRO
        {

            get
            {

                return this.BD_Endereco.IDTIPOBAIRRO;

            }

        }

        public int? IDBAIRRO
        {

            get
            {

                return this.BD_Endereco.IDBAIRRO;

            }

        }

        public int? IDTIPORUA
        {

            get
            {

                return this.BD_Endereco.IDTIPORUA;

            }

        }

        public string RUA
        {

            get
            {

                return this.BD_Endereco.RUA;

            }

        }

        public string NUMERO
        {

            get
            {

                return this.BD_Endereco.NUMERO;

            }

        }

        public string COMPLEMENTO
        {

            get
            {

                return this.BD_Endereco.COMPLEMENTO;

            }

        }

        public string TELEFONE1
        {

            get
            {

                return this.BD_Endereco.TELEFONE1;

            }

        }

        public string TELEFONE2
        {

            get
            {

                return this.BD_Endereco.TELEFONE2;

            }

        }

        public string CELULAR
        {

            get
            {

                return this.BD_Endereco.CELULAR;

            }

        }

        public string NOMECONTATO
        {

            get
            {

                return this.BD_Endereco.NOMECONTATO;

            }

        }

        public string EMAIL
        {

            get
            {

                return this.BD_Endereco.EMAIL;

            }

        }

        public string CAIXAPOSTAL
        {

            get
            {

                return this.BD_Endereco.CAIXAPOSTAL;

            }

        }


        #endregion

        #region CTOR

        /// <summary>
        /// Leaves all five parts null; reads fall back to new instances until the setters run.
        /// </summary>
        public RL_Endereco() { }

        #endregion
    }

    /// <summary>
    /// Row with transmission, print and export flags. Most members are stored as given; CSTATGRUPO
    /// is the only computed one.
    /// </summary>
    public class BD_EmissorNotas
    {
        public int IDMOV { get; set; }

        public int? CODIGO { get; set; }

        public string CLIENTE { get; set; }

        public string NOTA { get; set; }

        public DateTime? DATA { get; set; }

        public DateTime? ENTREGA { get; set; }

        public string UF { get; set; }

        public string CIDADE { get; set; }

        public decimal? VALORLIQUIDO { get; set; }

        public decimal? PESO { get; set; }

        public int? VOLUMES { get; set; }

        public string MIGRACAO { get; set; }

        public bool? MOVIMPRESSO { get; set; }

        public string STATUS { get; set; }

        public string CHAVE { get; set; }

        public string SERIE { get; set; }

        public int? IDMOVFLAN { get; set; }

        public bool? FATURA { get; set; }

        /// <summary>
        /// Stored on its own; CSTATGRUPO does not read it.
        /// </summary>
        public int? CSTAT { get; set; }

        /// <summary>
        /// Non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int TRANSMITIDA { get; set; }

        /// <summary>
        /// Collapses IDSTATUSTRANSMISSAO into a group code. A note never transmitted (null) and any
        /// unlisted value both give 0, so 0 alone cannot tell them apart; an authorized one (0) gives 1.
        /// The codes returned are 0, 1, 2, 3 and 4.
        /// </summary>
        public int CSTATGRUPO
        {
            get
            {
                // Recomputed on each read, so it follows later changes to IDSTATUSTRANSMISSAO. For
                // example, setting IDSTATUSTRANSMISSAO to 2 makes this return 3.
                switch (this.IDSTATUSTRANSMISSAO)
                {
                    case null:   // Nota não possuí nenhum tipo de transmissão (ou seja, ela nunca foi transmitida para a SEFAZ)
                        return 0;

                    case 0:      // Nota que foi à SEFAZ e foi autorizada
                        return 1;

                    case 1:      // Nota que foi à SEFAZ e foi cancelada
                        return 2;

                    case 2:      // Nota que foi à SEFAZ, mas foi rejeitada
                        return 3;

                    case 3:      // Nota que foi à SEFAZ, mas não foi nem autorizada nem rejeitada, ficando em pendência de consulta.
                        return 4;

                    // Any status outside 0 to 3 falls into the same group as never-transmitted notes.
                    default:
                        return 0;
                }
            }
        }

        /// <summary>
        /// Stored text, not derived from IDSTATUSTRANSMISSAO or CSTATGRUPO, so it can differ from
        /// them if set separately.
        /// </summary>
        public string STATUSTRANSMISSAO { get; set; }

        public bool? ISCONTINGENCIA { get; set; }

        /// <summary>
        /// Each *DESCR string is stored independently of its bool? partner; nothing here derives
        /// one from the other.
        /// </summary>
        public string ISEXPORTADODESCR { get; set; }

        public bool? ISEXPORTADO { get; set; }

        public string ISIMPRESSODESCR { get; set; }

        public bool? ISIMPRESSO { get; set; }

        public int TIPOTRANSP { get; set; }

        public string TIPOTRANSPDESC { get; set; }

        public bool? ITINERANTE { get; set; }

        public string DESCITINERANTE { get; set; }

        public int IDEMP { get; set; }

        public string NOMEEMPRESA { get; set; }

        public DateTime? DATACRIACAO { get; set; }

        /// <summary>
        /// Only input to CSTATGRUPO, which has no setter; set this value to change the group.
        /// </summary>
        public Int32? IDSTATUSTRANSMISSAO { get; set; }


    }
    /// <summary>
    /// Stock row. ENTRADAS, SAIDAS, SALDO and PEDIDO are each stored as given.
    /// </summary>
    public class BD_Estoque
    {
        public int IDLANESTOQUE { get; set; }

        public int? IDMOV { get; set; }

        public int? NSEQITMMOV { get; set; }

        public int IDPRD { get; set; }

        public int IDEDICAO { get; set; }

        public decimal? ENTRADAS { get; set; }

        public decimal? SAIDAS { get; set; }

        /// <summary>
        /// Held as given; this class does not compute it from ENTRADAS and SAIDAS.
        /// </summary>
        public decimal? SALDO { get; set; }

        public decimal? PEDIDO { get; set; }

        public DateTime? DATAAPURACAO { get; set; }

        public Int16? CONFIRMADO { get; set; }

        public string EFEITO { get; set; }

        public int? LOCALESTOQUE { get; set; }
    }

    /// <summary>
    /// Row that can produce a copy of itself through ICloneable.
    /// </summary>
    public class BD_EstoqueBobina : ICloneable
    {
        public int IDBOBSEQ { get; set; }

        public int IDPROD { get; set; }

        public int IDEDICAO { get; set; }

        public int IDBOB { get; set; }

        public decimal PESO { get; set; }

        /// <summary>
        /// MemberwiseClone copies the five fields. All of them are int or decimal, so the copy
        /// shares no state with the original. The result is typed object and must be cast back to
        /// BD_EstoqueBobina.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Row whose tax columns come in base, rate and value triples. Each value is stored, not
    /// computed from its base and rate here.
    /// </summary>
    public class BD_Ctrc
    {
        public int? IDEMP { get; set; }

        public int IDCTRC { get; set; }

        public int? IDDUP { get; set; }

        public int IDCLIENTETRA { get; set; }

        public int? IDPRD { get; set; }

        public decimal? PRECOUNITARIO { get; set; }

        public DateTime? DATAEMISSAO { get; set; }

        public DateTime? DATACRIACAO { get; set; }

        public string NUMCTRC { get; set; }

        /// <summary>
        /// A string here, while BD_Nota.IDNAT is int?, so copying between the two needs a
        /// conversion.
        /// </summary>
        public string IDNAT { get; set; }

        public decimal? BASECOFINS { get; set; }

        public decimal? ALIQCOFINS { get; set; }

        public decimal? VALORCOFINS { get; set; }

        public decimal? BASEPIS { get; set; }

        public decimal? ALIQPIS { get; set; }

        public decimal? VALORPIS { get; set; }

        public decimal? BASEICMS { get; set; }

        public decimal? ALIQICMS { get; set; }

        public decimal? VALORICMS { get; set; }

        public decimal? BASEICMSST { get; set; }

        public decimal? ALIQICMSST { get; set; }

        public decimal? VALORICMSST { get; set; }

        public decimal? BASEISS { get; set; }

        public decimal? ALIQISS { get; set; }

        public decimal? VALORISS { get; set; }

        public string STATUS { get; set; }

        public Int16? ORIGEM { get; set; }
    }

    /// <summary>
    /// Pair of ids: one IDNOTA with one IDCTRC.
    /// </summary>
    public class BD_CtrcRelac
    {
        public int IDNOTA { get; set; }

        public int IDCTRC { get; set; }
    }

    /// <summary>
    /// Row keyed by IDMOV. Its flags are Int16? values, not bools.
    /// </summary>
    public class BD_MovSuframa
    {
        public int IDMOV { get; set; }

        /// <summary>
        /// Int16? here, whereas BD_Nota has IDSTATUSSUFRAMA as int?.
        /// </summary>
        public Int16? STATUSSUFRAMA { get; set; }

        public int? CODPIN { get; set; }

        public string TEXTOSUFRAMA { get; set; }

        /// <summary>
        /// The four TEMINCENTIVO* fields are Int16? here but bool? in BD_Nota, so moving values
        /// between the classes needs an explicit conversion.
        /// </summary>
        public Int16? TEMINCENTIVOICMS { get; set; }

        public Int16? TEMINCENTIVOIPI { get; set; }

        public Int16? TEMINCENTIVOPIS { get; set; }

        public Int16? TEMINCENTIVOCOFINS { get; set; }
    }

    /// <summary>
    /// Per-note timing row tied to IDNOTA, with several nullable timestamps.
    /// </summary>
    public class BD_MovTempos
    {
        public int IDMOVTEMPOS { get; set; }

        public int IDNOTA { get; set; }

        /// <summary>
        /// Non-nullable Int16, so this and FORMAPG read as 0 when never set.
        /// </summary>
        public Int16 CONFIRMAENTREGA { get; set; }

        public Int16 FORMAPG { get; set; }

        public string NUMCOLETA { get; set; }

        public string COLETOR { get; set; }

        public DateTime? DATAINICIO { get; set; }

        public DateTime? DATACOMPETENCIA { get; set; }

        public DateTime? DATATERMINO { get; set; }

        public DateTime? DATAINICIOCOLETA { get; set; }

        public DateTime? DATATERMINOCOLETA { get; set; }

        public DateTime? DATASAIDA { get; set; }
    }

    /// <summary>
    /// Carries the same CONFIRMAENTREGA and FORMAPG pair of Int16 values as BD_MovTempos, plus
    /// descriptive text and ordering fields.
    /// </summary>
    public class BD_MovTemposConfirma
    {
        public Int16 CONFIRMAENTREGA { get; set; }

        public Int16 FORMAPG { get; set; }

        public string DESCRICAO { get; set; }

        public string DESCRICAOSIMPLES { get; set; }

        public string STATUS { get; set; }

        public Int16? SEQUENCIA { get; set; }

        public Int16? CONFIRMAESTOQUE { get; set; }
    }

    /// <summary>
    /// Wide note row. Every member is a plain auto-property with no derived values; IDEMP, IDNOTA
    /// and IDTIPOMOV are the only non-nullable ints.
    /// </summary>
    public class BD_Nota
    {
        public int IDEMP { get; set; }

        public int IDNOTA { get; set; }

        public int? IDCLIENTE { get; set; }

        public string SERIE { get; set; }

        public string NUMERONOTA { get; set; }

        public string CODFORMAFISCAL { get; set; }

        public string CODSTATUSMOV { get; set; }

        public DateTime? DATACRIACAO { get; set; }

        public DateTime? DATAEMISSAO { get; set; }

        public DateTime? DATASAIDA { get; set; }

        public DateTime? DATAENTREGA { get; set; }

        public DateTime? DATAENTREGAREAL { get; set; }

        public DateTime? DATAPREVENTREGA { get; set; }

        public DateTime? DATACANCELAMENTOMOV { get; set; }

        public decimal? VALORBRUTO { get; set; }

        public decimal? VALORLIQUIDO { get; set; }

        public decimal? VALORFINANCEIRO { get; set; }

        public decimal? VALORAFATURAR { get; set; }

        public decimal? PESOBRUTO { get; set; }

        public decimal? PESOLIQUIDO { get; set; }

        public string ORDEMCOMPRA { get; set; }

        public string PEDIDOFEITOPOR { get; set; }

        public string INFOENTREGA { get; set; }

        public string DISPOSITIVOLEGAL { get; set; }

        public string CODUSUARIO { get; set; }

        public string CODPBH { get; set; }

        public int? VOLUME { get; set; }

        public int? IDNAT { get; set; }

        public string CODTIPOMOV { get; set; }

        public int? IDTRA { get; set; }

        public int? IDCARRO { get; set; }

        public int? IDVEN { get; set; }

        public int? IDCONDPAG { get; set; }

        public int? IDTIPOPRAZO { get; set; }

        public bool? ISFRETEFOB { get; set; }

        public bool? ISIMPRESSA { get; set; }

        public int IDTIPOMOV { get; set; }

        public int? IDTRAREDESPACHO { get; set; }

        /// <summary>
        /// int? here, while BD_MovSuframa stores STATUSSUFRAMA as Int16?.
        /// </summary>
        public int? IDSTATUSSUFRAMA { get; set; }

        public string TEXTOSUFRAMA { get; set; }

        public bool? TEMINCENTIVOPIS { get; set; }

        public bool? TEMINCENTIVOCOFINS { get; set; }

        public bool? TEMINCENTIVOIPI { get; set; }

        public bool? TEMINCENTIVOICMS { get; set; }

        public bool? ISBALCAO { get; set; }

        public bool? ISROMANEIOIMPRESSO { get; set; }

        public bool? ISROMANEIOAVULSO { get; set; }

        public bool? ISFINALIZADOEXPEDICAO { get; set; }

        public bool? ISEXPORTADO { get; set; }

        public bool? ISEMAILENVIADO { get; set; }

        public int? IDCFOPTRIB { get; set; }

        public string TRIBAPROXVERSAO { get; set; }

        public string TRIBAPROXFONTE { get; set; }

        public decimal? TRIBAPROXVALORFEDERAL { get; set; }

        public decimal? TRIBAPROXVALORESTADUAL { get; set; }

        public decimal? TRIBAPROXVALORMUNICIPAL { get; set; }

        public string CHAVEACESSO { get; set; }

        public string NUMERORPSNFSE { get; set; }

        /// <summary>
        /// Same column that drives BD_EmissorNotas.CSTATGRUPO there; this class keeps it as a plain
        /// value with no grouping.
        /// </summary>
        public int? IDSTATUSTRANSMISSAO { get; set; }

        public bool? ISIPIBALCAOSUSPENSO { get; set; }
    }

    /// <summary>
    /// Reduced per-note row: access key plus the print, export and email flags.
    /// </summary>
    public class BD_NotaChave
    {
        public int IDNOTA { get; set; }

        public string CHAVE { get; set; }

        public bool? ISIMPRESSO { get; set; }

        public bool? ISEXPORTADO { get; set; }

        /// <summary>
        /// int? here but bool? in BD_Nota, so copying this flag between the two classes needs a
        /// conversion.
        /// </summary>
        public int? ISEMAILENVIADO { get; set; }
    }

    /// <summary>
    /// Flat row that repeats client identity and two address sets next to the IDDUP key and
    /// amounts.
    /// </summary>
    public class SC_DuplicataRemessa
    {
        public int IDDUP { get; set; }

        public int IDEMP { get; set; }

        public int? IDCAIXA { get; set; }

        public int? IDCLIENTE { get; set; }

        public int? IDNOTA { get; set; }

        public string NUMERO { get; set; }

        public string CNABNUMERO { get; set; }

        public string CNABNUMEROCORRESPONDENTE { get; set; }

        public DateTime? DATAEMISSAO { get; set; }

        public DateTime? DATAVENCIMENTO { get; set; }

        public decimal? VALORLIQUIDO { get; set; }

        public decimal? PERCJUROSDIA { get; set; }

        public string NOME { get; set; }

        public string CNPJCPF { get; set; }

        public string PESSOAFISOUJUR { get; set; }

        /// <summary>
        /// The *COB fields hold street, number, complement and city only. Neighbourhood, postal
        /// code and UF appear only in the *PRI set.
        /// </summary>
        public string RUACOB { get; set; }

        public string NUMEROCOB { get; set; }

        public string COMPLEMENTOCOB { get; set; }

        public string CIDADECOB { get; set; }

        public string RUAPRI { get; set; }

        public string NUMEROPRI { get; set; }

        public string COMPLEMENTOPRI { get; set; }

        public string CIDADEPRI { get; set; }

        public string BAIRROPRI { get; set; }

        public string CEPPRI { get; set; }

        public string UFPRI { get; set; }
    }

    /// <summary>
    /// Same fields as BD_NotaInteracao plus NUMERONOTA. Its IDNOTA is nullable, so NUMERONOTA may
    /// be the only note reference filled.
    /// </summary>
    public class SC_NotaInteracao
    {
        public string NUMERONOTA { get; set; }

        public int? IDNOTA { get; set; }

        public int IDNOTAINTERACAO { get; set; }

        public string HISTORICO { get; set; }

        public DateTime? DATA { get; set; }

        public string CODUSUARIO { get; set; }

        public Int16? TIPO { get; set; }
    }

    /// <summary>
    /// Interaction row keyed by IDNOTAINTERACAO. IDNOTA is nullable, so a row need not point to a
    /// note.
    /// </summary>
    public class BD_NotaInteracao
    {
        public int? IDNOTA { get; set; }

        public int IDNOTAINTERACAO { get; set; }

        public string HISTORICO { get; set; }

        public DateTime? DATA { get; set; }

        public string CODUSUARIO { get; set; }

        public Int16? TIPO { get; set; }
    }

}
