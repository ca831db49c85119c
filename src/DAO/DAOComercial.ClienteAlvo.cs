/*
 * Reads and writes target-client (CLIENTEALVO) rows through the shared ConexaoEntity contexts, and
 * builds combined lists of client and target-client rows. The update methods all follow one
 * pattern: they look the row up with getEntityClienteAlvo, change its fields only if it was found,
 * and save through uNIPRODEntitiesModificacao. The list methods hand queries over CLIENTEs and
 * CLIENTEALVO to the preeche… helpers. They then merge and sort the resulting SC_ClienteEAlvo rows
 * in memory. Exceptions are caught and rethrown through the Excecao helpers, except in the Suframa
 * update, which wraps them itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO {
    internal partial class DAOComercial {
        /// <summary>
        /// Builds one RL_ClienteAlvo per CLIENTEALVO row, filling each BD_ property by passing the
        /// row's own entity or one of its related entities to a get…ByPK helper.
        /// </summary>
        public List<Modelos.RL_ClienteAlvo> getClienteAlvoRelByTodos() {
            try {
                var colDado = ConexaoEntity.uNIPRODEntities.CLIENTEALVO;

                // The projection carries each row's related type, segment, seller and state
                // entities alongside the row, and ToList runs the query once, so the loop below
                // works on materialized objects.
                var colClientesBD = (from row in colDado
                                     select new { row.CLIENTETIPO, row.CLIENTESEGMENTO, row.VENDEDOR, row.ESTADO, CLIENTEALVO = row }).ToList();

                var colClientes = new List<Modelos.RL_ClienteAlvo>();
                // Each row costs five helper calls, so the work grows linearly with the number of
                // target clients; an empty table yields an empty list.
                foreach (var row in colClientesBD) {
                    var ent = new Modelos.RL_ClienteAlvo {
                        BD_ClienteAlvo = this.getClienteAlvoByPK(row.CLIENTEALVO),
                        BD_ClienteSegmento = this.getSegmentoByPK(row.CLIENTESEGMENTO),
                        BD_ClienteTipo = this.getClienteTipoByPK(row.CLIENTETIPO),
                        BD_Vendedor = this.getVendedorByPK(row.VENDEDOR),
                        BD_Estado = this.getEstadoByPK(row.ESTADO)
                    };
                    colClientes.Add(ent);
                }

                return colClientes;

            } catch (Exception e) { throw Excecao.lancarExcecao(e, ""); }
        }

        #region Cliente Alvo

        /// <summary>
        /// Returns the first row whose IDCLIENTE equals the argument, or null when none matches.
        /// The update methods treat that null as "do nothing".
        /// </summary>
        private CLIENTEALVO getEntityClienteAlvo(string idCliente) {
            try {
                return ConexaoEntity.uNIPRODEntities.CLIENTEALVO.FirstOrDefault(row => row.IDCLIENTE == idCliente);
            } catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }

        /// <summary>
        /// An unknown idCliente leaves the database untouched and raises no error, so callers
        /// cannot tell a missing row from a successful update.
        /// </summary>
        public void setClienteAlvoUpdateAtivo(string idCliente, bool ativo) {
            try {
                var ent = this.getEntityClienteAlvo(idCliente);
                if (ent != null) {
                    ent.ATIVO = ativo;

                    // The entity is read through uNIPRODEntities but saved through
                    // uNIPRODEntitiesModificacao. The change is written only if those two give the
                    // same context.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            } catch (Exception e) {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Sets the four Suframa fields together. Unlike setClienteAlvoUpdateDetalhes, the validity
        /// date here is not nullable, so this method cannot clear it.
        /// </summary>
        public void setClienteAlvoUpdateDadosSuframa(string idCliente, bool isCadastrado, string codigo, DateTime validade, int tipoUtilizacao) {
            try {
                var ent = this.getEntityClienteAlvo(idCliente);
                if (ent != null) {
                    ent.ISCADASTRADOSUFRAMA = isCadastrado;
                    ent.CODIGOSUFRAMA = codigo;
                    ent.VALIDADESUFRAMA = validade;
                    // Convert.ToInt16 throws OverflowException for values outside -32768..32767
                    // (for example 40000); the catch below turns that into the wrapped exception.
                    ent.TIPOUTILIZACAO = Convert.ToInt16(tipoUtilizacao);

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            } catch (Exception e) {
                // Wraps the error in a plain Exception whose message starts with this method's own
                // prefix and keeps the original as the inner exception, rather than going through
                // Excecao as the other methods do.
                throw new Exception("- erro ao atualizar cliente suframa (DAOComercial): " + e.Message, e);
            }
        }

        /// <summary>
        /// Both arguments are nullable; passing null for both clears the row's visit route instead
        /// of skipping it.
        /// </summary>
        public void setClienteAlvoUpdateRotaVisita(string idCliente, short? idPeriodicidade, short? diaSemana) {
            try {
                var ent = this.getEntityClienteAlvo(idCliente);
                if (ent != null) {
                    ent.IDPERIODICIDADE = idPeriodicidade;
                    ent.DIASEMANA = diaSemana;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            } catch (Exception e) {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Overwrites every listed column with the given value, nulls included, so callers must
        /// pass the current value for any field they do not mean to change. DATACRIACAO,
        /// USUARIOCRIACAO and CODMUNICIPIO are not touched here and keep what the insert stored.
        /// </summary>
        public void setClienteAlvoUpdateDetalhes(string idCliente, string nomeFantasia, string nome, string cnpjcpf, string inscrEstadual,
                                        string rua, string numero, string complemento, string bairro, string cidade, string uf, string cep, string telefone1, string telefone2,
                                        string celular, string email, string contato, int? idSegmento, bool ativo, string inscrMunicipal, string pais,
                                        string caixaPostal, int? idOrigem, string vendedorVelho, string origem, string pessoaFisouJur,
                                        int? idVen, short? diaSemana, short? idPeriodicidade, string motivoSemRota, int? idClienteTipo,
                                        bool isOptantePeloSimples, bool isDescIss, bool isContribuinte, string codigoSuframa,
                                         bool isCadastradoSuframa, DateTime? validadeSuframa, short? tipoUtilizacao) {
            try {
                var ent = this.getEntityClienteAlvo(idCliente);
                if (ent != null) {
                    // Writes back the same id the row was found by, so the key value stays as it
                    // was.
                    ent.IDCLIENTE = idCliente;
                    ent.NOMEFANTASIA = nomeFantasia;
                    ent.NOME = nome;
                    ent.CNPJCPF = cnpjcpf;
                    ent.INSCRESTADUAL = inscrEstadual;
                    ent.RUA = rua;
                    ent.NUMERO = numero;
                    ent.COMPLEMENTO = complemento;
                    ent.BAIRRO = bairro;
                    ent.CIDADE = cidade;
                    ent.UF = uf;
                    ent.CEP = cep;
                    ent.TELEFONE1 = telefone1;
                    ent.TELEFONE2 = telefone2;
                    ent.CELULAR = celular;
                    ent.EMAIL = email;
                    ent.CONTATO = contato;
                    ent.IDSEGMENTO = idSegmento;
                    ent.ATIVO = ativo;
                    ent.INSCRMUNICIPAL = inscrMunicipal;
                    ent.PAIS = pais;
                    ent.CAIXAPOSTAL = caixaPostal;
                    ent.IDORIGEM = idOrigem;
                    ent.VENDEDORVELHO = vendedorVelho;
                    ent.ORIGEM = origem;
                    ent.PESSOAFISOUJUR = pessoaFisouJur;
                    ent.IDVEN = idVen;
                    ent.DIASEMANA = diaSemana;
                    ent.IDPERIODICIDADE = idPeriodicidade;
                    ent.MOTIVOSEMROTA = motivoSemRota;
                    ent.IDCLIENTETIPO = idClienteTipo;
                    ent.ISOPTANTEPELOSIMPLES = isOptantePeloSimples;
                    ent.ISDESCISS = isDescIss;
                    ent.ISCONTRIBUINTE = isContribuinte;
                    ent.CODIGOSUFRAMA = codigoSuframa;
                    ent.ISCADASTRADOSUFRAMA = isCadastradoSuframa;
                    ent.VALIDADESUFRAMA = validadeSuframa;
                    ent.TIPOUTILIZACAO = tipoUtilizacao;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            } catch (Exception e) {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Creates a new CLIENTEALVO from the arguments. No check for an existing IDCLIENTE is made
        /// before the row is added.
        /// </summary>
        public void insertClienteAlvo(string idCliente, string nomeFantasia, string nome, string cnpjcpf, string inscrEstadual,
                                        string rua, string numero, string complemento, string bairro, string cidade, string uf, string cep, string telefone1, string telefone2,
                                        string celular, string email, string contato, int? idSegmento, bool ativo, string inscrMunicipal, string pais,
                                        string caixaPostal, int? idOrigem, string vendedorVelho, string origem, DateTime dataCriacao, string pessoaFisouJur, string usuarioCriacao,
                                        int? idVen, short? diaSemana, short? idPeriodicidade, string motivoSemRota, int? idClienteTipo,
                                        bool isOptantePeloSimples, bool isDescIss, bool isContribuinte, string codigoSuframa,
                                         bool isCadastradoSuframa, DateTime? validadeSuframa, short? tipoUtilizacao) {
            try {
                // CODMUNICIPIO is always stored as null, and the creation date and user are set
                // only here, never by the updates.
                CLIENTEALVO ent = new CLIENTEALVO {
                    IDCLIENTE = idCliente,
                    NOMEFANTASIA = nomeFantasia,
                    NOME = nome,
                    CNPJCPF = cnpjcpf,
                    INSCRESTADUAL = inscrEstadual,
                    RUA = rua,
                    NUMERO = numero,
                    COMPLEMENTO = complemento,
                    BAIRRO = bairro,
                    CIDADE = cidade,
                    UF = uf,
                    CEP = cep,
                    TELEFONE1 = telefone1,
                    TELEFONE2 = telefone2,
                    CELULAR = celular,
                    EMAIL = email,
                    CONTATO = contato,
                    IDSEGMENTO = idSegmento,
                    ATIVO = ativo,
                    INSCRMUNICIPAL = inscrMunicipal,
                    PAIS = pais,
                    CAIXAPOSTAL = caixaPostal,
                    IDORIGEM = idOrigem,
                    VENDEDORVELHO = vendedorVelho,
                    ORIGEM = origem,
                    CODMUNICIPIO = null,
                    DATACRIACAO = dataCriacao,
                    PESSOAFISOUJUR = pessoaFisouJur,
                    USUARIOCRIACAO = usuarioCriacao,
                    IDVEN = idVen,
                    DIASEMANA = diaSemana,
                    IDPERIODICIDADE = idPeriodicidade,
                    MOTIVOSEMROTA = motivoSemRota,
                    IDCLIENTETIPO = idClienteTipo,
                    ISOPTANTEPELOSIMPLES = isOptantePeloSimples,
                    ISDESCISS = isDescIss,
                    ISCONTRIBUINTE = isContribuinte,
                    CODIGOSUFRAMA = codigoSuframa,
                    ISCADASTRADOSUFRAMA = isCadastradoSuframa,
                    VALIDADESUFRAMA = validadeSuframa,
                    TIPOUTILIZACAO = tipoUtilizacao
                };

                // Adding to the set only marks the entity for insertion; nothing reaches the
                // database until SaveChanges runs.
                ConexaoEntity.uNIPRODEntities.CLIENTEALVO.Add(ent);
                // The row is added to uNIPRODEntities, and the save goes through
                // uNIPRODEntitiesModificacao, the same pairing as in the updates.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

            } catch (Exception e) {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        #endregion

        #region Clientes Script Alvo

        /// <summary>
        /// Returns every client row and every target-client row in one list: client rows are added
        /// first, then target-client rows, then the whole list is sorted.
        /// </summary>
        public List<Modelos.SC_ClienteEAlvo> getClienteEAlvoScriptByTodos() {
            try {

                #region Lista Clientes Efetivos
                var colDadoC = ConexaoEntity.uNIPRODEntities.CLIENTEs;
                var colDadoCA = ConexaoEntity.uNIPRODEntities.CLIENTEALVO;

                var colRest = new List<Modelos.SC_ClienteEAlvo>();
                // The preeche… helpers receive the whole table as a query; whatever filtering they
                // do happens inside them.
                var colClienteEfetivo = this.preecheClienteEAlvoScriptByCliente(colDadoC.AsQueryable());
                colRest.AddRange(colClienteEfetivo);
                var colClienteAlvo = this.preecheClienteEAlvoScriptByClienteAlvo(colDadoCA.AsQueryable());
                colRest.AddRange(colClienteAlvo);

                // OrderBy on a bool puts rows with ISALVO false before those with true. Within
                // each group the id is sorted as a number after stripping "N" (for example "N12"
                // becomes 12), so "10" comes after "9" rather than before it. An id that still is
                // not an integer after stripping throws FormatException, which the catch rethrows.
                var colRestFim = colRest.OrderBy(row => row.ISALVO).ThenBy(row => Convert.ToInt32(row.IDCLIENTE.Replace("N", ""))).ToList();

                return colRestFim;

                #endregion

            } catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }

        /// <summary>
        /// Returns only client rows whose ATIVO equals the argument; no target-client rows are
        /// included.
        /// </summary>
        public List<Modelos.SC_ClienteEAlvo> getClienteEAlvoScriptByTodosEfetivoAtivo(bool ativo) {
            try {

                #region Lista Clientes Efetivos
                var colRest = new List<Modelos.SC_ClienteEAlvo>();
                // The ATIVO filter stays part of the query handed to the helper, so only the
                // matching rows are read.
                var colDadoC = ConexaoEntity.uNIPRODEntities.CLIENTEs.Where(row => (row.ATIVO == ativo));
                var colClienteEfetivo = this.preecheClienteEAlvoScriptByCliente(colDadoC);
                colRest.AddRange(colClienteEfetivo);
                // Sorts by the id as an integer without stripping "N", so any id that is not
                // purely numeric makes the whole call throw.
                colRest = colRest.OrderBy(row => Convert.ToInt32(row.IDCLIENTE)).ToList();
                return colRest;
                #endregion

            } catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }

        /// <summary>
        /// Same as the active-filtered variant but over all client rows.
        /// </summary>
        public List<Modelos.SC_ClienteEAlvo> getClienteEAlvoScriptByTodosEfetivo() {
            try {

                #region Lista Clientes Efetivos
                var colRest = new List<Modelos.SC_ClienteEAlvo>();
                var colDadoC = ConexaoEntity.uNIPRODEntities.CLIENTEs;
                var colClienteEfetivo = this.preecheClienteEAlvoScriptByCliente(colDadoC.AsQueryable());
                colRest.AddRange(colClienteEfetivo);
                return colRest.OrderBy(row => Convert.ToInt32(row.IDCLIENTE)).ToList();
                #endregion

            } catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }

        /// <summary>
        /// Looks the id up in both tables and returns a single row, or null when neither table has
        /// it.
        /// </summary>
        public Modelos.SC_ClienteEAlvo getClienteEAlvoScriptByIdCliente(string idCliente) {
            try {

                var colRest = new List<Modelos.SC_ClienteEAlvo>();

                // CLIENTEs ids are compared as text via ToString, so the argument must match that
                // text exactly, with no padding or prefix.
                var colDadoC = ConexaoEntity.uNIPRODEntities.CLIENTEs.Where(row => (row.IDCLIENTE.ToString() == idCliente));
                var colClienteEfetivo = this.preecheClienteEAlvoScriptByCliente(colDadoC);
                colRest.AddRange(colClienteEfetivo);

                // The target-client table keeps IDCLIENTE as a string and is compared directly.
                var colDadoCA = ConexaoEntity.uNIPRODEntities.CLIENTEALVO.Where(row => (row.IDCLIENTE == idCliente));
                var colClienteAlvo = this.preecheClienteEAlvoScriptByClienteAlvo(colDadoCA);
                colRest.AddRange(colClienteAlvo);

                // Client rows are added before target-client rows, so when both tables match, the
                // client row wins.
                return colRest.FirstOrDefault();

            } catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }

        #endregion

    }
}
