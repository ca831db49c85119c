using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.DAO;
using CamadaDados.Modelos;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        #region Cliente Alvo

        /// <summary>
        /// Updates every detail field of an existing target client in one call, passing all
        /// arguments unchanged and in the same order to dAOComercial.setClienteAlvoUpdateDetalhes;
        /// the service adds no validation, so null strings and null Nullable values reach the DAO
        /// as given.
        /// </summary>
        public void setClienteAlvoUpdateDetalhes(string idCliente, string nomeFantasia, string nome, string cnpjcpf, string inscrEstadual,
                string rua, string numero, string complemento, string bairro, string cidade, string uf, string cep,
                string telefone1, string telefone2, string celular, string email, string contato, 
                Nullable<int> idSegmento, bool ativo, string inscrMunicipal, string pais, string caixaPostal, 
                Nullable<int> idOrigem, string vendedorVelho, string origem, string pessoaFisouJur, 
                Nullable<int> idVen, Nullable<short> diaSemana, Nullable<short> idPeriodicidade, string motivoSemRota, 
                Nullable<int> idClienteTipo, bool isOptantePeloSimples, bool isDescIss, bool isContribuinte, string codigoSuframa, 
                bool isCadastradoSuframa, Nullable<DateTime> validadeSuframa, Nullable<short> tipoUtilizacao)
        {
            try
            {
                dAOComercial.setClienteAlvoUpdateDetalhes(idCliente, nomeFantasia, nome, cnpjcpf, inscrEstadual,
                                                        rua, numero, complemento, bairro, cidade, uf, cep,
                                                        telefone1, telefone2, celular, email, contato,
                                                        idSegmento, ativo, inscrMunicipal, pais, caixaPostal,
                                                        idOrigem, vendedorVelho, origem, pessoaFisouJur,
                                                        idVen, diaSemana, idPeriodicidade, motivoSemRota,
                                                        idClienteTipo, isOptantePeloSimples, isDescIss, isContribuinte, codigoSuframa, 
                                                        isCadastradoSuframa, validadeSuframa, tipoUtilizacao);
            }
            catch (Exception ex)
            {
                // Any DAO failure is handed to Excecao.lancarExcecao and the exception it returns
                // is thrown, so callers see that object rather than the raw exception.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Creates a target client with the same field set as the update, plus dataCriacao and
        /// usuarioCriacao, which the caller must supply because nothing here fills them in.
        /// </summary>
        public void insertClienteAlvo(string idCliente, string nomeFantasia, string nome, string cnpjcpf, string inscrEstadual,
            string rua, string numero, string complemento, string bairro, string cidade, string uf, string cep,
            string telefone1, string telefone2, string celular, string email, string contato,
            Nullable<int> idSegmento, bool ativo, string inscrMunicipal, string pais, string caixaPostal,
            Nullable<int> idOrigem, string vendedorVelho, string origem, DateTime dataCriacao, string pessoaFisouJur,
            string usuarioCriacao, Nullable<int> idVen, Nullable<short> diaSemana, Nullable<short> idPeriodicidade, 
            string motivoSemRota, Nullable<int> idClienteTipo, bool isOptantePeloSimples, bool isDescIss, bool isContribuinte, 
            string codigoSuframa, bool isCadastradoSuframa, Nullable<DateTime> validadeSuframa, Nullable<short> tipoUtilizacao)
        {
            try
            {
                dAOComercial.insertClienteAlvo(idCliente, nomeFantasia, nome, cnpjcpf, inscrEstadual,
                        rua,  numero,  complemento,  bairro,  cidade,  uf,  cep,
                         telefone1,  telefone2,  celular,  email,  contato,
                         idSegmento,  ativo,  inscrMunicipal,  pais,  caixaPostal,
                         idOrigem,  vendedorVelho,  origem,  dataCriacao,  pessoaFisouJur,
                         usuarioCriacao,  idVen,  diaSemana,  idPeriodicidade,
                         motivoSemRota,  idClienteTipo, isOptantePeloSimples, isDescIss, isContribuinte, codigoSuframa, 
                         isCadastradoSuframa, validadeSuframa, tipoUtilizacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Cliente e Cliente Alvo Relacionamento

        /// <summary>
        /// Resolves one id to either a target client or an effective client wrapped in the common
        /// UN_ClienteEAlvo base type, so callers can treat both kinds alike. A null id returns null
        /// without touching the database.
        /// </summary>
        public UN_ClienteEAlvo getClienteEAlvoUnionByIdCliente(string idCliente)
        {
            try
            {
                UN_ClienteEAlvo unCliente = null;
                if (idCliente != null)
                {
                    // Any 'N' in the id marks it as a target client, e.g. "N15" takes this branch
                    // while "15" takes the else branch. Target ids stay strings; effective ids
                    // must parse as integers.
                    if (idCliente.Contains('N'))
                    {
                        RL_ClienteAlvoUnion rlClienteAlvoUnion = new RL_ClienteAlvoUnion();
                        // Target clients are loaded with their client type and state relations
                        // attached; the list tells getClienteAlvoRelByIdCliente which related
                        // tables to fill.
                        List<RL_ClienteAlvo.TABELAS> tabelasPesquisar = new List<RL_ClienteAlvo.TABELAS>();
                        tabelasPesquisar.Add(RL_ClienteAlvo.TABELAS.BD_ClienteTipo);
                        tabelasPesquisar.Add(RL_ClienteAlvo.TABELAS.BD_Estado);
                        rlClienteAlvoUnion.RL_ClienteAlvo = getClienteAlvoRelByIdCliente(idCliente, tabelasPesquisar);
                        unCliente = rlClienteAlvoUnion;
                    }
                    else
                    {
                        RL_ClienteUnion rlClienteUnion = new RL_ClienteUnion();
                        // Effective clients load a different set of relations: client type,
                        // salesperson and address.
                        List<RL_Cliente.TABELAS> tabelasPesquisar = new List<RL_Cliente.TABELAS>();
                        tabelasPesquisar.Add(RL_Cliente.TABELAS.BD_ClienteTipo);
                        tabelasPesquisar.Add(RL_Cliente.TABELAS.BD_Vendedor);
                        tabelasPesquisar.Add(RL_Cliente.TABELAS.RL_Endereco);
                        // Convert.ToInt32 throws FormatException for a non-numeric id without 'N'
                        // (e.g. "A7"); the catch below wraps it with the prefixed message.
                        rlClienteUnion.RL_Cliente = getClienteRelByIdCliente(Convert.ToInt32(idCliente), tabelasPesquisar);
                        unCliente = rlClienteUnion;
                    }
                }
                // Stays null when idCliente is null; otherwise it holds whichever wrapper the
                // branch built.
                return unCliente;
            }
            catch (Exception ex)
            {
                // Wraps the cause in a new Exception whose message begins with a fixed prefix and
                // appends the original message, keeping the original as InnerException.
                throw new Exception("- erro ao obter clientes e clientes alvos por id cliente (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a single list of all target and all effective clients, each wrapped as
        /// UN_ClienteEAlvo, then orders it so effective clients come first.
        /// </summary>
        public List<UN_ClienteEAlvo> getClienteEAlvoUnionByTodos()
        {
            try
            {
                List<UN_ClienteEAlvo> unClientes = new List<UN_ClienteEAlvo>();
                unClientes.AddRange(getClienteEAlvoUnionByTodosAlvo());
                unClientes.AddRange(getClienteEAlvoUnionByTodosEfetivos());
                // Sort key one puts ids without 'N' (key 1) before ids with 'N' (key 2); key two
                // strips every 'N' and compares numerically. Example: "N3", "12", "N1", "5" become
                // "5", "12", "N1", "N3". A null IDCLIENTE, or one that is still non-numeric after
                // removing 'N', makes the sort throw.
                unClientes = unClientes.OrderBy(row=>(row.IDCLIENTE.Contains("N") ? 2 : 1)).ThenBy(row=>Convert.ToInt32(row.IDCLIENTE.Replace("N", ""))).ToList();
                return unClientes;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter clientes e clientes alvos Todos (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Wraps each effective client from getClienteRelByTodos in an RL_ClienteUnion; an empty
        /// source gives an empty list, never null.
        /// </summary>
        public List<UN_ClienteEAlvo> getClienteEAlvoUnionByTodosEfetivos()
        {
            try
            {
                List<UN_ClienteEAlvo> unClientes = new List<UN_ClienteEAlvo>();
                foreach (RL_Cliente rlCliente in this.getClienteRelByTodos())
                {
                    RL_ClienteUnion rlClienteUnion = new RL_ClienteUnion();
                    rlClienteUnion.RL_Cliente = rlCliente;
                    unClientes.Add(rlClienteUnion);
                }
                return unClientes;
            }
            catch (Exception ex)
            {
                // Passes an empty string as the second argument to Excecao.lancarExcecao, unlike
                // the single-argument calls elsewhere in this class.
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        /// <summary>
        /// Same wrapping as the effective version, but for target clients from
        /// getClienteAlvoRelByTodos, each placed in an RL_ClienteAlvoUnion.
        /// </summary>
        public List<UN_ClienteEAlvo> getClienteEAlvoUnionByTodosAlvo()
        {
            try
            {
                List<UN_ClienteEAlvo> unClientes = new List<UN_ClienteEAlvo>();
                foreach (RL_ClienteAlvo rlClienteAlvo in this.getClienteAlvoRelByTodos())
                {
                    RL_ClienteAlvoUnion rlClienteAlvoUnion = new RL_ClienteAlvoUnion();
                    rlClienteAlvoUnion.RL_ClienteAlvo = rlClienteAlvo;
                    unClientes.Add(rlClienteAlvoUnion);
                }
                return unClientes;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        #endregion

        #region SCRIPT

        /// <summary>
        /// Returns the DAO's flat SC_ClienteEAlvo rows for all clients and targets as they come
        /// back, with no reordering here.
        /// </summary>
        public List<SC_ClienteEAlvo> getClienteEAlvoScriptByTodos()
        {
            try
            {
                return this.dAOComercial.getClienteEAlvoScriptByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        /// <summary>
        /// Takes the id as a string, so both effective ids and 'N'-marked target ids can be passed;
        /// the service does not distinguish them.
        /// </summary>
        public SC_ClienteEAlvo getClienteEAlvoScriptByIdCliente(string idCliente)
        {
            try
            {
                return this.dAOComercial.getClienteEAlvoScriptByIdCliente(idCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        /// <summary>
        /// Both ids are passed straight through; the service does not treat any value, such as -1,
        /// specially.
        /// </summary>
        public List<SC_ClienteEAlvo> getClienteScriptByBairroCidade(int idBairro, int idCidade)
        {
            try
            {
                return this.dAOComercial.getClienteScriptByBairroCidade(idBairro, idCidade);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The ativo flag is forwarded to the DAO as the filter value for effective clients.
        /// </summary>
        public List<SC_ClienteEAlvo> getClienteEAlvoScriptByTodosEfetivoAtivo(bool ativo)
        {
            try
            {
                return this.dAOComercial.getClienteEAlvoScriptByTodosEfetivoAtivo(ativo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_ClienteEAlvo> getClienteEAlvoScriptByTodosEfetivo()
        {
            try
            {
                return this.dAOComercial.getClienteEAlvoScriptByTodosEfetivo();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region Cliente Contato

        /// <summary>
        /// Contact lookups take integer client ids, so they apply to effective clients, not
        /// 'N'-marked targets.
        /// </summary>
        public List<BD_ClienteContato> getClienteContatoByIdCliente(int idCliente)
        {
            try
            {
                return this.dAOComercial.getClienteContatoByIdCliente(idCliente);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter clienteContato por idcliente (ServicoComercial): " + ex.Message, ex);
            }
        }

        public BD_ClienteContato getClienteContatoByIdContato(int idContato)
        {
            try
            {
                return this.dAOComercial.getClienteContatoByIdContato(idContato);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter clienteContato por idContato (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Rewrites all fields of the contact identified by idContato; ativo is a short here, not a
        /// bool, and dataNascimento may be null.
        /// </summary>
        public void setClienteContatoUpdateDetalhes(int idContato, int idCliente, string nome, string email, string telefone, string ramal, 
                                                    string fax, string funcao, string observacao, string codUsuario, short ativo, DateTime? dataNascimento)
        {
            try
            {
                this.dAOComercial.setClienteContatoUpdateDetalhes(idContato, idCliente, nome, email, telefone, ramal, 
                                                    fax, funcao, observacao, codUsuario, ativo, dataNascimento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        /// <summary>
        /// Inserts a contact without an id argument, so the DAO or the database must assign
        /// idContato.
        /// </summary>
        public void insertClienteContato(int idCliente, string nome, string email, string telefone, string ramal, 
                                                    string fax, string funcao, string observacao, string codUsuario, short ativo, DateTime? dataNascimento)
        {
            try
            {
                this.dAOComercial.insertClienteContato(idCliente, nome, email, telefone, ramal, 
                                                    fax, funcao, observacao, codUsuario, ativo, dataNascimento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        /// <summary>
        /// Removes a single contact by its id; the service does not check whether it exists first.
        /// </summary>
        public void deleteClienteContatoByIdContato(int idContato)
        {
            try
            {
                this.dAOComercial.deleteClienteContatoByIdContato(idContato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, "");
            }
        }

        #endregion

        #region Cliente Prod Edicao

        /// <summary>
        /// Loads the raw product-edition rows for a client and enriches each through
        /// preencherClienteProdEdicaoRel, which costs several extra DAO queries per row.
        /// </summary>
        public List<RL_ClienteProdEdicao> getClienteProdEdicaoByIdCliente(string idCliente)
        {
            try
            {
                List<RL_ClienteProdEdicao> listRlCPE = new List<RL_ClienteProdEdicao>();
                foreach (BD_ClienteProdEdicao aux in this.dAOComercial.getClienteProdEdicaoByIdCliente(idCliente))
                {
                    RL_ClienteProdEdicao rlCPE = this.preencherClienteProdEdicaoRel(aux);
                    listRlCPE.Add(rlCPE);
                }
                return listRlCPE;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter cliente prod. edicao (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Same enrichment as getClienteProdEdicaoByIdCliente, but the rows come from the DAO's
        /// request-based query.
        /// </summary>
        public List<RL_ClienteProdEdicao> getClienteProdEdicaoRelByRequisicao(string idCliente)
        {
            try
            {
                List<RL_ClienteProdEdicao> listRlCPE = new List<RL_ClienteProdEdicao>();
                foreach (BD_ClienteProdEdicao aux in this.dAOComercial.getClienteProdEdicaoByRequisicao(idCliente))
                {
                    RL_ClienteProdEdicao rlCPE = this.preencherClienteProdEdicaoRel(aux);
                    listRlCPE.Add(rlCPE);
                }
                return listRlCPE;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter cliente prod. edicao (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds the relation object for one product-edition row: the row itself, its product, its
        /// edition, the edition status and the product class.
        /// </summary>
        private RL_ClienteProdEdicao preencherClienteProdEdicaoRel(BD_ClienteProdEdicao aux)
        {
            try
            {
                // The order matters: the status lookup reads BD_Edicao and the class lookup reads
                // BD_Produto, so both must be loaded before those two lines run.
                RL_ClienteProdEdicao rlCPE = new RL_ClienteProdEdicao();
                rlCPE.BD_ClienteProdEdicao = aux;
                rlCPE.BD_Produto = this.dAOProducao.getProdutoByIdProd(aux.IDPRD);
                rlCPE.BD_Edicao = this.dAOComercial.getEdicaoByIdEdicao(aux.IDEDICAO);
                // Null IDSTATUSCYREL and ATIVO on the edition are turned into their type defaults
                // by GetValueOrDefault before the status query, e.g. a null status id becomes 0.
                rlCPE.BD_EdicaoSylerelStatus = this.dAOComercial.getEdicaoSylerelStatusByAtivoStatus(rlCPE.BD_Edicao.IDSTATUSCYREL.GetValueOrDefault(), rlCPE.BD_Edicao.ATIVO.GetValueOrDefault());
                // A null IDCLASSE on the product is likewise sent as the default value (0 for an
                // int) to the class lookup.
                rlCPE.BD_ProdClasse = this.dAOProducao.getProdClasseByIdClasse(rlCPE.BD_Produto.IDCLASSE.GetValueOrDefault());
                return rlCPE;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Looks up one link by client and product without an edition argument; which row is
        /// returned when several editions exist is decided by the DAO.
        /// </summary>
        public BD_ClienteProdEdicao getClienteProdEdicaoByIdClienteIdProd(string idCliente, int idProd)
        {
            try
            {
                return this.dAOComercial.getClienteProdEdicaoByIdClienteIdProd(idCliente, idProd);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Looks up the link for the exact client, product and edition triple.
        /// </summary>
        public BD_ClienteProdEdicao getClienteProdEdicaoByClienteProdEdicao(string idCliente, int idProd, int idEdicao)
        {
            try
            {
                return this.dAOComercial.getClienteProdEdicaoByClienteProdEdicao(idCliente, idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the script rows for the client's links, as filtered by the DAO's active query.
        /// </summary>
        public List<SC_ClienteProdEdicao> getClienteProdEdicaoScriptByIdClienteAtivos(string idCliente)
        {
            try
            {
                return this.dAOComercial.getClienteProdEdicaoScriptByIdClienteAtivos(idCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes no arguments; the selection of coil-control rows is made entirely in the DAO.
        /// </summary>
        public List<SC_ClienteProdEdicaoControleBob> getClienteProdEdicaoScriptControleBobByControleBobina()
        {
            try
            {
                return this.dAOComercial.getClienteProdEdicaoScriptControleBobByControleBobina();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds a product edition to a client as a fresh link, replacing any existing link for the
        /// same triple.
        /// </summary>
        public void insertClienteProdEdicaoByNovoProdutoCliente(string idCliente, int idProd, int idEdicao)
        {
            try
            {
                // Deleting first lets the insert below run whether or not the triple already
                // exists, and clears any price or special values the old row held.
                this.dAOComercial.deleteClienteProdEdicaoByIdClienteProdEdicao(idCliente, idProd, idEdicao);
                // The last-purchase date comes from dAOGeral.getDataAtualBackground; price,
                // special multiple, special name and client code start as null and prioridade as
                // 0.
                this.dAOComercial.insertClienteProdEdicao(idCliente, idProd, idEdicao, this.dAOGeral.getDataAtualBackground(), null, null, null, 0, null);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Inserts a link with every field supplied by the caller; unlike the method above, it
        /// deletes nothing beforehand.
        /// </summary>
        public void insertClienteProdEdicao(string idCliente, int idProd, int idEdicao, DateTime ultimaCompra, decimal? precoUnitario,
            decimal? multiploEspecial, string nomeEspecial, Nullable<byte> prioridade, string codNoCliente)
        {
            try
            {
                this.dAOComercial.insertClienteProdEdicao(idCliente, idProd, idEdicao, ultimaCompra, precoUnitario,
                    multiploEspecial, nomeEspecial, prioridade, codNoCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Changes only the last-purchase date of the link for the given triple.
        /// </summary>
        public void updateClienteProdEdicaoByUltimaCompra(string idCliente, int idProd, int idEdicao, DateTime dataUltimaCompra)
        {
            try
            {
                this.dAOComercial.updateClienteProdEdicaoByUltimaCompra(idCliente, idProd, idEdicao, dataUltimaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes multiploEspecial, nomeEspecial, prioridade and codNoCliente together for one
        /// link; the single-field updates below change one of them at a time.
        /// </summary>
        public void updateClienteProdEdicaoByDadosEspecial(string idCliente, int idProd, int idEdicao, decimal? multiploEspecial, string nomeEspecial, byte? prioridade, string codNoCliente)
        {
            try
            {
                this.dAOComercial.updateClienteProdEdicaoByDadosEspecial(idCliente, idProd, idEdicao, multiploEspecial, nomeEspecial, prioridade, codNoCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Updates only the special multiple of one link; null is passed on as given.
        /// </summary>
        public void updateClienteProdEdicaoByMultiploEspecial(string idCliente, int idProd, int idEdicao, decimal? multiploEspecial)
        {
            try
            {
                this.dAOComercial.updateClienteProdEdicaoByMultiploEspecial(idCliente, idProd, idEdicao, multiploEspecial);
            }
            catch (Exception ex)
            {
                // This group of single-field updates reports failures through
                // Excecao.lancarExcecaoInnerException instead of lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Updates only the special name of the link for the triple.
        /// </summary>
        public void updateClienteProdEdicaoByNomeEspecial(string idCliente, int idProd, int idEdicao, string nomeEspecial)
        {
            try
            {
                this.dAOComercial.updateClienteProdEdicaoByNomeEspecial(idCliente, idProd, idEdicao, nomeEspecial);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Updates only the priority; byte? allows null to be sent.
        /// </summary>
        public void updateClienteProdEdicaoByPrioridade(string idCliente, int idProd, int idEdicao, byte? prioridade)
        {
            try
            {
                this.dAOComercial.updateClienteProdEdicaoByPrioridade(idCliente, idProd, idEdicao, prioridade);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Updates only the client's own code for the product in this link.
        /// </summary>
        public void updateClienteProdEdicaoByCodNoCliente(string idCliente, int idProd, int idEdicao, string codNoCliente)
        {
            try
            {
                this.dAOComercial.updateClienteProdEdicaoByCodNoCliente(idCliente, idProd, idEdicao, codNoCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Cliente Tipo

        /// <summary>
        /// Returns all client types sorted by DESCRICAO with the default string comparer, which
        /// places null descriptions first.
        /// </summary>
        public List<BD_ClienteTipo> getClienteTipoByTodos()
        {
            try
            {
                return this.dAOComercial.getClienteTipoByTodos().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Active client types, sorted by DESCRICAO here rather than in the DAO.
        /// </summary>
        public List<BD_ClienteTipo> getClienteTipoByTodosAtivo()
        {
            try
            {
                return this.dAOComercial.getClienteTipoByTodosAtivo().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter cliente tipo todos ativo (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Active client types filtered by the DAO's display-on-registration criterion, then sorted
        /// by description.
        /// </summary>
        public List<BD_ClienteTipo> getClienteTipoByAtivoMostrarCadastro()
        {
            try
            {
                return this.dAOComercial.getClienteTipoByAtivoMostrarCadastro().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Single client-type lookup by id; what comes back for an unknown id is decided by the
        /// DAO.
        /// </summary>
        public BD_ClienteTipo getClienteTipoByIdClienteTipo(int idClienteTipo)
        {
            try
            {
                return this.dAOComercial.getClienteTipoByIdClienteTipo(idClienteTipo);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter ClienteTipo por IdClienteTipo (ServicoComercial): " + ex.Message, ex);
            }
        }

        #endregion

        #region Cliente Segmento

        /// <summary>
        /// Active segments sorted by DESCRICAO; getClienteSegmentoByTodosAtivo below calls the same
        /// DAO method but keeps the DAO's order.
        /// </summary>
        public List<BD_ClienteSegmento> getSegmentoByTodosAtivo()
        {
            try
            {
                return this.dAOComercial.getClienteSegmentoByTodosAtivo().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter segmento todos ativo (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Single segment lookup by id.
        /// </summary>
        public BD_ClienteSegmento getClienteSegmentoByIdSegmento(int idSegmento)
        {
            try
            {
                return this.dAOComercial.getClienteSegmentoByIdSegmento(idSegmento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same data as getSegmentoByTodosAtivo, but unsorted and reported through
        /// Excecao.lancarExcecao.
        /// </summary>
        public List<BD_ClienteSegmento> getClienteSegmentoByTodosAtivo()
        {
            try
            {
                return this.dAOComercial.getClienteSegmentoByTodosAtivo();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Cliente Ramo Atividade

        /// <summary>
        /// Returns every activity branch in the order the DAO gives.
        /// </summary>
        public List<BD_ClienteRamoAtividade> getClienteRamoAtividadeByTodos()
        {
            try
            {
                return this.dAOComercial.getClienteRamoAtividadeByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Pais

        /// <summary>
        /// Every country, sorted by DESCRICAO.
        /// </summary>
        public List<BD_Pais> getPaisByTodos()
        {
            try
            {
                return this.dAOComercial.getPaisByTodos().OrderBy(row => row.DESCRICAO).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Pais todos (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Looks a country up by name; matching rules such as case are left to the DAO.
        /// </summary>
        public BD_Pais getPaisByNome(string nomePais)
        {
            try
            {
                return this.dAOComercial.getPaisByNome(nomePais);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter Pais por NomePais (DAOComercial): " + ex.Message, ex);
            }
        }

        #endregion

        #region Estado

        /// <summary>
        /// Looks a state up by its abbreviation.
        /// </summary>
        public BD_Estado getEstadoBySigla(string sigla)
        {
            try
            {
                return this.dAOComercial.getEstadoBySigla(sigla);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Every state, sorted by NOME.
        /// </summary>
        public List<BD_Estado> getEstadoByTodos()
        {
            try
            {
                return this.dAOComercial.getEstadoByTodos().OrderBy(row => row.NOME).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter todos estado (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// The DAO decides which states count as Brazilian; no sorting is applied here.
        /// </summary>
        public List<BD_Estado> getEstadoByBrasil()
        {
            try
            {
                return this.dAOComercial.getEstadoByBrasil();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Estado> getEstadoByTodosComTodos()
        {
            try
            {
                List<BD_Estado> listEstado = this.dAOComercial.getEstadoByTodos().OrderBy(row => row.NOME).ToList();
                // The sentinel is inserted after sorting so it stays at index 0; callers recognise
                // it by SIGLA "-1", which a real abbreviation would not use.
                listEstado.Insert(0, new BD_Estado() { SIGLA = "-1", NOME = "Todos" });
                return listEstado;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// idRegiaoPreco may be null; how a null filter is matched is decided by the DAO.
        /// </summary>
        public List<BD_Estado> getEstadoByIdRegiaoPreco(Nullable<int> idRegiaoPreco)
        {
            try
            {
                return this.dAOComercial.getEstadoByIdRegiaoPreco(idRegiaoPreco);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Assigns a new price region, possibly null, to the single state with this abbreviation.
        /// </summary>
        public void updateEstadoIdRegiaoPrecoBySigla(string sigla, Nullable<int> idRegiaoPrecoNovo)
        {
            try
            {
                this.dAOComercial.updateEstadoIdRegiaoPrecoBySigla(sigla, idRegiaoPrecoNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Moves every state that has the old price region to the new one, e.g. to reassign or
        /// clear states before a region is removed.
        /// </summary>
        public void updateEstadoIdRegiaoPrecoByIdRegiaoPreco(Nullable<int> idRegiaoPrecoAntigo, Nullable<int> idRegiaoPrecoNovo)
        {
            try
            {
                this.dAOComercial.updateEstadoIdRegiaoPrecoByIdRegiaoPreco(idRegiaoPrecoAntigo, idRegiaoPrecoNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Cidade

        /// <summary>
        /// Every city in the order the DAO gives.
        /// </summary>
        public List<BD_Cidade> getCidadeByTodos()
        {
            try
            {
                return this.dAOComercial.getCidadeByTodos();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter todas cidade (ServicoComercial): " + ex.Message, ex);
            }
        }

        public List<BD_Cidade> getCidadeByTodosComTodos()
        {
            try
            {
                List<BD_Cidade> listCidade = this.dAOComercial.getCidadeByTodos();
                // The sentinel goes into the list object the DAO returned, with no sorting, so it
                // is first and the cities follow in DAO order.
                listCidade.Insert(0, new BD_Cidade() { IDCIDADE = -1, NOME = "Todos" });
                return listCidade;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Single city lookup by id; the result for an unknown id is decided by the DAO.
        /// </summary>
        public BD_Cidade getCidadeByIdCidade(int idCidade)
        {
            try
            {
                return this.dAOComercial.getCidadeByIdCidade(idCidade);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter cidade por idCidade (ServicoComercial): " + ex.Message, ex);
            }
        }

        #endregion
    }
}
