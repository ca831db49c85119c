/*
 * Service methods for commercial records: links between quotes and orders, item links, addresses,
 * clients and target clients. Most methods forward their arguments to the class's dAOComercial
 * member and rethrow failures, either through Excecao.lancarExcecao or as a new Exception that
 * prefixes a context message and keeps the original as the inner exception. The report builders
 * (RL_ types) run several lookups and combine the results. Calls chain upward:
 * getClienteRelByIdEmp resolves a company through dAOGeral and calls getClienteRelByIdCliente,
 * which calls preencheClienteRel, which calls getEnderecoRelByIdClienteIdTipo for the principal
 * address. The quote/order relation methods flatten each link into an RL_MovRelac row.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Data.Entity;
using System.Transactions;
using System.Linq;
using System.Data.SqlClient;
using CamadaDados.Modelos;
using CamadaDados.DAO;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        #region TABELA MOVRELAC ORC

        /// <summary>
        /// Starts from an order id and walks back to its source quotes. It fetches the link rows
        /// whose destination is idPed, then loads each origin quote and that quote's status, and
        /// produces one RL_MovRelac per link. For example, two links pointing at order 50 from
        /// quotes 10 and 11 yield two rows with IDMOV 10 and 11. If no links exist, the result is
        /// an empty list, not null.
        /// </summary>
        public List<RL_MovRelac> getMovRelacOrcRelByIdPed(int idPed)
        {
            try
            {
                List<RL_MovRelac> lstMovRelacRel = new List<RL_MovRelac>();

                // The order id is matched against the destination side of the link table, so every
                // row returned here holds a quote id in IDORIGEM.
                List<BD_MovRelacOrc> lstBdMovRelacOrc = dAOComercial.getMovRelacOrcByIdDestino(idPed);

                if (lstBdMovRelacOrc.Count > 0)
                {
                    foreach (BD_MovRelacOrc bdMovRelac in lstBdMovRelacOrc)
                    {
                        RL_MovRelac movRelac = new RL_MovRelac();

                        // Each link costs two further lookups (quote, then status), so a long link
                        // list means that many round trips to the data layer.
                        BD_Orcamento bdOrcamento = this.dAOComercial.getOrcamentoByIdOrc(bdMovRelac.IDORIGEM);
                        // The null-conditional hands a null status code to the status lookup when
                        // no quote was found.
                        BD_StatusMov bdOrcamentoStatusMov = this.dAOComercial.getStatusMovByCodStatusMov(bdOrcamento?.CODSTATUSMOV);

                        movRelac.IDMOV = bdOrcamento.IDORC;
                        // The row stores the client id as text, so the numeric id is converted,
                        // and a missing client becomes null rather than "0".
                        movRelac.IDCLIENTE = bdOrcamento.IDCLIENTE.HasValue ? bdOrcamento.IDCLIENTE.Value.ToString() : null;
                        // A null emission date becomes DateTime.MinValue, so the row always
                        // carries a date.
                        movRelac.DATAEMISSAO = bdOrcamento.DATAEMISSAO.GetValueOrDefault();
                        movRelac.NUMEROMOV = bdOrcamento.NUMEROORC;
                        movRelac.CODSTATUSMOV = bdOrcamento.CODSTATUSMOV;
                        // "O" and the label below tag these rows as quote origins; the mirror
                        // method tags its rows "P" so both kinds can be shown together.
                        movRelac.DESCORIGEMMOV = "O";
                        movRelac.DESCLOCAL = "Orçamento origem";
                        // RELCANCELADO is null when no status row matches the quote's code, and
                        // otherwise is copied from that status.
                        movRelac.RELCANCELADO = bdOrcamentoStatusMov == null ? (int?)null : bdOrcamentoStatusMov.RELCANCELADO;

                        lstMovRelacRel.Add(movRelac);
                    }
                }

                return lstMovRelacRel;
            }
            catch (Exception error)
            {
                // Any failure in the loop discards the rows built so far, because the partially
                // filled list is never returned.
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Mirror of the method above in the other direction: starts from a quote id and lists the
        /// orders created from it. Links are matched on their origin side, each destination order
        /// and its status are loaded, and the rows are tagged "P" / "Pedido destino". An empty link
        /// list gives an empty result.
        /// </summary>
        public List<RL_MovRelac> getMovRelacOrcRelByIdOrc(int idOrc)
        {
            try
            {
                List<RL_MovRelac> lstMovRelacRel = new List<RL_MovRelac>();

                List<BD_MovRelacOrc> lstBdMovRelacOrc = dAOComercial.getMovRelacOrcByIdOrigem(idOrc);
                if (lstBdMovRelacOrc.Count > 0)
                {
                    foreach (BD_MovRelacOrc bdMovRelac in lstBdMovRelacOrc)
                    {
                        RL_MovRelac movRelac = new RL_MovRelac();

                        // IDDESTINO of a link found by origin holds an order id, so it is looked
                        // up as a pedido.
                        BD_Pedido bdPedido = this.dAOComercial.getPedidoByIdPed(bdMovRelac.IDDESTINO);
                        // As in the quote version, a missing order sends a null status code to the
                        // lookup.
                        BD_StatusMov bdPedidoStatusmov = this.dAOComercial.getStatusMovByCodStatusMov(bdPedido?.CODSTATUSMOV);

                        movRelac.IDMOV = bdPedido.IDPED;
                        movRelac.IDCLIENTE = bdPedido.IDCLIENTE.HasValue ? bdPedido.IDCLIENTE.Value.ToString() : null;
                        movRelac.DATAEMISSAO = bdPedido.DATAEMISSAO.GetValueOrDefault();
                        movRelac.NUMEROMOV = bdPedido.NUMEROPED;
                        movRelac.CODSTATUSMOV = bdPedido.CODSTATUSMOV;
                        movRelac.DESCORIGEMMOV = "P";
                        movRelac.DESCLOCAL = "Pedido destino";
                        // A null RELCANCELADO means the order's status code had no matching status
                        // row.
                        movRelac.RELCANCELADO = bdPedidoStatusmov == null ? (int?)null : bdPedidoStatusmov.RELCANCELADO;

                        lstMovRelacRel.Add(movRelac);
                    }
                }

                return lstMovRelacRel;
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Batch form of the link lookup: takes several order ids at once and returns the raw link
        /// rows, without loading quotes or building report rows.
        /// </summary>
        public List<BD_MovRelacOrc> getMovRelacOrcByListaIdPed(List<int> listaIdPed)
        {
            try
            {
                return dAOComercial.getMovRelacOrcByListaIdPed(listaIdPed);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        #endregion

        #region TABELA ORCPEDNOTARELAC

        /// <summary>
        /// Sets the note id on the relation rows of one order. idNota is nullable and is passed to
        /// the DAO unchanged, whether it is null or not.
        /// </summary>
        public void updateOrcPedNotaRelacIdNotaByIdPed(int idPed, int? idNota)
        {
            try
            {
                 dAOComercial.updateOrcPedNotaRelacIdNotaByIdPed(idPed, idNota);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Records one quote–order relation, with an optional note id; it adds no check for an
        /// existing relation.
        /// </summary>
        public void insertOrcPedNotaRelac(int idOrc, int idPed, int? idNota)
        {
            try
            {
                dAOComercial.insertOrcPedNotaRelac(idOrc, idPed, idNota);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        #endregion

        #region TABELA ITEMMOVRELAC

        /// <summary>
        /// Returns the item-level links that start from a given movement id.
        /// </summary>
        public List<BD_ItemMovRelac> getItemMovRelacByIdOrigem(int idOrigem)
        {
            try
            {
                return dAOComercial.getItemMovRelacByIdOrigem(idOrigem);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Returns the item-level links that end at a given movement id; combine with the origin
        /// query to trace items in both directions.
        /// </summary>
        public List<BD_ItemMovRelac> getItemMovRelacByIdDestino(int idDestino)
        {
            try
            {
                return dAOComercial.getItemMovRelacByIdDestino(idDestino);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Narrows the destination query to a single item sequence inside the destination movement.
        /// </summary>
        public List<BD_ItemMovRelac> getItemMovRelacByIdDestinoIdSeqItem(int idDestino, int idSeqItemDestino)
        {
            try
            {
                return dAOComercial.getItemMovRelacByIdDestinoIdSeqItem(idDestino, idSeqItemDestino);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Links one item of the origin movement to one item of the destination movement. The four
        /// ids are positional and all int, so swapping origin and destination still compiles and
        /// stores a reversed link.
        /// </summary>
        public void insertItemMovRelac(int idMovOrig, int idSeqItemOrig, int idMovDest, int idSeqItemDest)
        {
            try
            {
                dAOComercial.insertItemMovRelac(idMovOrig, idSeqItemOrig, idMovDest, idSeqItemDest);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        #endregion

        #region Tabela BD_ENDERECO

        /// <summary>
        /// Unlike most methods here, failures are wrapped in a plain Exception whose message names
        /// the operation, with the original exception kept as InnerException.
        /// </summary>
        public BD_Endereco getEnderecoByIdClienteIdTipo(int idCliente, int idEndTipo)
        {
            try
            {
                return dAOComercial.getEnderecoByIdClienteEndTipo(idCliente, idEndTipo);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter endereco por cliente/tipo (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Builds an address report: loads the address for the client and address type, then
        /// resolves city, neighbourhood, state and country with separate lookups. Nullable ids fall
        /// back to 0 through GetValueOrDefault, so a missing city id asks the DAO for city 0
        /// instead of skipping the lookup.
        /// </summary>
        public RL_Endereco getEnderecoRelByIdClienteIdTipo(int idCliente, int idEndTipo)
        {
            try
            {
                RL_Endereco rl_Endereco = new RL_Endereco();
                // The address must be assigned first, because every later lookup reads its fields.
                rl_Endereco.BD_Endereco = dAOComercial.getEnderecoByIdClienteEndTipo(idCliente, idEndTipo);
                rl_Endereco.BD_Cidade = dAOComercial.getCidadeByIdCidade(rl_Endereco.BD_Endereco.IDCIDADE.GetValueOrDefault());
                rl_Endereco.BD_Bairro = dAOComercial.getBairroByIdBairro(rl_Endereco.BD_Endereco.IDBAIRRO.GetValueOrDefault());
                // State and country are read through the RL_Endereco wrapper (UF, IDPAIS) rather
                // than from BD_Endereco directly.
                rl_Endereco.BD_Estado = dAOComercial.getEstadoBySigla(rl_Endereco.UF);
                rl_Endereco.BD_Pais = dAOComercial.getPaisByIdPais(rl_Endereco.IDPAIS.GetValueOrDefault());
                return rl_Endereco;
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter endereço relatorio por cliente/tipo (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Script variant of the address lookup; it returns the DAO's SC_Endereco shape rather than
        /// the table model.
        /// </summary>
        public SC_Endereco getEnderecoScriptByIdClienteEndTipo(int idCliente, int idEndTipo)
        {
            try
            {
                return dAOComercial.getEnderecoScriptByIdClienteEndTipo(idCliente, idEndTipo);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Lists every address in one neighbourhood, which is useful before changing or removing
        /// that neighbourhood.
        /// </summary>
        public List<SC_Endereco> getEnderecoByIdBairro(int idBairro)
        {
            try
            {
                return dAOComercial.getEnderecoByIdBairro(idBairro);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Forwards seventeen address fields positionally to the DAO. Many of them are adjacent
        /// strings (phones, email, contact), so a reordering mistake here compiles and silently
        /// writes values into the wrong columns.
        /// </summary>
        public void setEnderecoUpdateDetalhes(int idEndereco,           string cep,                 int? idPais,            string UF,                   int? idCidade, 
                                                             int? idTipoBairro,    int? idBairro,          int? idTipoRua,         string rua,
                                                             string numero,        string complemento,     string telefone1,       string telefone2, 
                                                             string celular,       string nomeContato,     string email,           string caixaPostal)
        {
            try
            {
                dAOComercial.setEnderecoUpdateDetalhes(idEndereco, cep, idPais, UF, idCidade, idTipoBairro, idBairro, idTipoRua, rua, numero, complemento, telefone1, telefone2, celular, nomeContato, email, caixaPostal);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao atualizar endereco (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Same field list as the update above, plus the client and address type that identify the
        /// new row; the DAO receives them in the same order.
        /// </summary>
        public void insertEndereco(int idCliente, int idEndTipo, string cep, int? idPais, string UF, int? idCidade, int? idTipoBairro, int? idBairro, int? idTipoRua, string rua, string numero, string complemento, string telefone1, string telefone2, string celular, string nomeContato, string email, string caixaPostal)
        {
            try
            {
                dAOComercial.insertEndereco(idCliente, idEndTipo, cep, idPais, UF, idCidade, idTipoBairro, idBairro, idTipoRua, rua, numero, complemento, telefone1, telefone2, celular, nomeContato, email, caixaPostal);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao inserir endereco (ServicoComercial): " + error.Message, error);
            }
        }

        #endregion

        #region Tabela do BD_Cliente

        /// <summary>
        /// Returns the raw client row; use getClienteRelByIdCliente when related tables are also
        /// needed.
        /// </summary>
        public BD_Cliente getClienteByIdCliente(int idCliente)
        {
            try
            {
                return dAOComercial.getClienteByIdCliente(idCliente);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter cliente por idCliente (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Wraps a client row in RL_Cliente and fills only the related tables that were requested.
        /// A null tabelas means all four, an empty list means none. For example, passing
        /// [BD_Vendedor] runs only the seller lookup. A null client skips every lookup and returns
        /// a wrapper whose BD_Cliente is null.
        /// </summary>
        public RL_Cliente preencheClienteRel(BD_Cliente bD_Cliente, List<RL_Cliente.TABELAS> tabelas)
        {
            try
            {
                RL_Cliente rl_Cliente = new RL_Cliente();
                rl_Cliente.BD_Cliente = bD_Cliente;
                if (rl_Cliente.BD_Cliente != null)
                {
                    // A null IDSEGMENTO becomes segment 0 for the lookup.
                    if (tabelas == null || tabelas.Contains(RL_Cliente.TABELAS.BD_ClienteSegmento))
                        rl_Cliente.BD_ClienteSegmento = dAOComercial.getClienteSegmentoByIdSegmento(rl_Cliente.BD_Cliente.IDSEGMENTO.GetValueOrDefault());

                    if (tabelas == null || tabelas.Contains(RL_Cliente.TABELAS.BD_Vendedor))
                        rl_Cliente.BD_Vendedor = dAOComercial.getVendedorByIdVen(rl_Cliente.BD_Cliente.IDVEN.GetValueOrDefault());

                    // The principal address is fetched with address type 1 through the full
                    // address report, so it also performs the city, neighbourhood, state and
                    // country lookups.
                    if (tabelas == null || tabelas.Contains(RL_Cliente.TABELAS.RL_Endereco))
                        rl_Cliente.RL_EnderecoPrincipal = getEnderecoRelByIdClienteIdTipo(rl_Cliente.BD_Cliente.IDCLIENTE, 1);

                    // The client type id is read through the RL_Cliente wrapper, not through
                    // BD_Cliente directly.
                    if (tabelas == null || tabelas.Contains(RL_Cliente.TABELAS.BD_ClienteTipo))
                        rl_Cliente.BD_ClienteTipo = dAOComercial.getClienteTipoByIdClienteTipo(rl_Cliente.IDCLIENTETIPO.GetValueOrDefault());
                }

                return rl_Cliente;
            }
            catch (Exception error)
            {
                // Exceptions from the nested address report arrive here already wrapped once, so
                // the message ends up carrying both prefixes.
                throw new Exception("- erro ao preencher rl_cliente (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Loads the client and hands it to preencheClienteRel; an id with no client still returns
        /// a non-null wrapper holding a null BD_Cliente.
        /// </summary>
        public RL_Cliente getClienteRelByIdCliente(int idCliente, List<RL_Cliente.TABELAS> tabelas)
        {
            try
            {
                BD_Cliente bD_Cliente = dAOComercial.getClienteByIdCliente(idCliente);
                return preencheClienteRel(bD_Cliente, tabelas);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter rl_cliente por idcliente (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Resolves the client linked to a company through dAOGeral. It returns null when the
        /// company is not found. A company without IDCLIENTE passes 0, which yields a wrapper
        /// around whatever the client lookup returns for 0.
        /// </summary>
        public RL_Cliente getClienteRelByIdEmp(int idEmp, List<RL_Cliente.TABELAS> tabelas)
        {
            try
            {
                RL_Cliente rl_Cliente = null;
                BD_Empresa bD_Empresa = dAOGeral.getEmpresaByIdEmpBackground(idEmp);
                if (bD_Empresa != null)
                    rl_Cliente = getClienteRelByIdCliente(bD_Empresa.IDCLIENTE.GetValueOrDefault(), tabelas);
                return rl_Cliente;
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter cliente rel por idemp (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// The DAO builds the full report list itself, so no per-client related lookups happen
        /// here.
        /// </summary>
        public List<RL_Cliente> getClienteRelByTodos()
        {
            try
            {
                return dAOComercial.getClienteRelByTodos();
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error, "");
            }
        }

        /// <summary>
        /// Single-client lookup by the cnpj string exactly as given; no formatting is applied
        /// before the call.
        /// </summary>
        public BD_Cliente getClienteByCNPJ(string cnpj)
        {
            try
            {
                return dAOComercial.getClienteByCNPJ(cnpj);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter cliente por cnpj (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// idVen is nullable and is forwarded unchanged along with the creation date.
        /// </summary>
        public List<BD_Cliente> getClienteByIdVenDataCriacao(int? idVen, DateTime dataCriacao)
        {
            try
            {
                return dAOComercial.getClienteByIdVenDataCriacao(idVen, dataCriacao);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error, "");
            }
        }

        public List<BD_Cliente> getClienteByAtivo()
        {
            try
            {
                return dAOComercial.getClienteByAtivo();
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Client ids arrive as strings because this method serves two tables. An id containing 'N'
        /// updates the target-client table with the string as is. Any other id is converted to int,
        /// so "123" updates client 123, while a non-numeric id without 'N' throws from
        /// Convert.ToInt32 and is wrapped by the catch below.
        /// </summary>
        public void setClienteUpdateDadosSuframa(string idCliente, bool isCadastrado, string codigo, DateTime validade, int tipoUtilizacao)
        {
            try
            {
                if (idCliente.Contains('N'))
                    dAOComercial.setClienteAlvoUpdateDadosSuframa(idCliente, isCadastrado, codigo, validade, tipoUtilizacao);
                else
                    dAOComercial.setClienteUpdateDadosSuframa(Convert.ToInt32(idCliente), isCadastrado, codigo, validade, tipoUtilizacao);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao atualizar cliente dados suframa (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Returns true when the client's principal city has IDREGIAO 2 or the client is already
        /// flagged as registered. A missing client leads to a city lookup for id 0, and the
        /// null-safe operators turn a missing city or flag into false rather than an exception.
        /// </summary>
        public bool isVerificarSuframaByIdCliente(string idCliente)
        {
            try
            {
                // getClienteEAlvoScriptByIdCliente accepts the same string id form as the Suframa
                // update, so this check works for both clients and target clients.
                SC_ClienteEAlvo sC_ClienteEAlvo = getClienteEAlvoScriptByIdCliente(idCliente);

                // ISCADASTRADOSUFRAMA is compared to true so that null counts as false.
                if (dAOComercial.getCidadeByIdCidade((sC_ClienteEAlvo?.IDCIDADEPRI).GetValueOrDefault())?.IDREGIAO == 2 || sC_ClienteEAlvo?.ISCADASTRADOSUFRAMA == true)
                    return true;
                else
                    return false;
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao calcular se a cidade é da região suframa (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Passes the period bounds and the tolerance percentage to the DAO, which selects the
        /// out-of-pattern clients.
        /// </summary>
        public List<SC_ClienteForaPadrao> GetClienteScriptForaPadrao(DateTime dataInicio, DateTime dataFim, decimal percentualTolerancia)
        {
            try
            {
                return dAOComercial.GetClienteScriptForaPadrao(dataInicio, dataFim, percentualTolerancia);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Same result type as the method above, but filtered by seller instead of by a tolerance
        /// value.
        /// </summary>
        public List<SC_ClienteForaPadrao> GetClienteScriptForaPadraoByView(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                return dAOComercial.GetClienteScriptForaPadraoByView(dataInicio, dataFim, idVen);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Seller-scoped list of clients counted as new in the period.
        /// </summary>
        public List<SC_ClienteNovo> GetClienteScriptNovoByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                return dAOComercial.GetClienteScriptNovoByPeriodoIdVen(dataInicio, dataFim, idVen);

            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Seller-scoped list of clients counted as reactivated in the period.
        /// </summary>
        public List<SC_ClienteReativado> GetClienteScriptReativadoByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                return dAOComercial.GetClienteScriptReativadoByPeriodoIdVen(dataInicio, dataFim, idVen);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Seller-scoped list of clients counted as inactivated in the period.
        /// </summary>
        public List<SC_ClienteInativado> GetClienteScriptInativadoByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                return dAOComercial.GetClienteScriptInativadoByPeriodoIdVen(dataInicio, dataFim, idVen);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Both visit fields are nullable and are forwarded as given. Periodicity is int? here,
        /// while the target-client version takes short?.
        /// </summary>
        public void setClienteUpdateRotaVisita(int idCliente, int? idPeriodicidade, short? diaSemana)
        {
            try
            {
                dAOComercial.setClienteUpdateRotaVisita(idCliente, idPeriodicidade, diaSemana);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);

            }
        }

        /// <summary>
        /// Overload without idRamoAtividade: it forwards everything to the DAO and supplies the
        /// literal 2 as the last argument. Calling it is equivalent to calling the next overload
        /// with idRamoAtividade = 2.
        /// </summary>
        public void setClienteUpdateDetalhes(int idCliente,   string nomeFantasia,  string nome,             string cnpjcpf,             string inscrEstadual,       int? idTipoCadastro,     int? idClienteMaster,
                                                             string idClienteAlvo,  string emailXML,            short isEndentregaDiferente, string infoEntrega,         int idClienteTipo,       bool ativo,               bool limiteCredito,         string motivoBloqueio, 
                                                             int idArquivo,         short diaSemana,            int? idPeriodicidade,       string inscrMunicipal,      string codigoSuframa,       string pessoaFisOuJur,  bool isOptantePeloSimples,  int idTipoPrazo,
                                                             int idSegmento,        int idCondPag,              int idVen,                  short cifFob,               int idTra,                  int? idTraRedespacho,   int? idCarro,               bool isDescIss,
                                                             bool isContribuinte,   string motivoSemRota,       string infoProducao,        bool isReposicaoEstoque,    bool isCadastradoSuframa,   DateTime? validadeSuframa, short? tipoUtilizacao,   string facebook,  
                                                             string twitter,        string instagram,           string infoFaturamento,     bool temCartaIpi,           int? idEmpPadrao)
        {
            try
            {
                dAOComercial.setClienteUpdateDetalhes(idCliente, nomeFantasia, nome, cnpjcpf, inscrEstadual, idTipoCadastro, idClienteMaster, idClienteAlvo, emailXML, isEndentregaDiferente, infoEntrega, idClienteTipo, ativo, limiteCredito, motivoBloqueio, idArquivo, diaSemana, idPeriodicidade, inscrMunicipal, codigoSuframa, pessoaFisOuJur, isOptantePeloSimples, idTipoPrazo, idSegmento, idCondPag, idVen, cifFob, idTra, idTraRedespacho, idCarro, isDescIss, isContribuinte, motivoSemRota, infoProducao, isReposicaoEstoque, isCadastradoSuframa, validadeSuframa, tipoUtilizacao, facebook, twitter, instagram, infoFaturamento, temCartaIpi, idEmpPadrao, 2);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }

        }

        /// <summary>
        /// Full update overload; idRamoAtividade is passed through instead of the fixed value. All
        /// 45 arguments are positional, so any new field must be added in the same place in both
        /// overloads and in the DAO call.
        /// </summary>
        public void setClienteUpdateDetalhes(int idCliente, string nomeFantasia, string nome, string cnpjcpf, string inscrEstadual, int? idTipoCadastro, int? idClienteMaster,
                                                             string idClienteAlvo,  string emailXML,            short isEndentregaDiferente, string infoEntrega,         int idClienteTipo,       bool ativo,               bool limiteCredito,         string motivoBloqueio,
                                                             int idArquivo,         short diaSemana,            int? idPeriodicidade,       string inscrMunicipal,      string codigoSuframa,       string pessoaFisOuJur,  bool isOptantePeloSimples,  int idTipoPrazo,
                                                             int idSegmento,        int idCondPag,              int idVen,                  short cifFob,               int idTra,                  int? idTraRedespacho,   int? idCarro,               bool isDescIss,
                                                             bool isContribuinte,   string motivoSemRota,       string infoProducao,        bool isReposicaoEstoque,    bool isCadastradoSuframa,   DateTime? validadeSuframa, short? tipoUtilizacao,   string facebook,
                                                             string twitter,        string instagram,           string infoFaturamento,     bool temCartaIpi,           int? idEmpPadrao, int idRamoAtividade)
        {
            try
            {
                dAOComercial.setClienteUpdateDetalhes(idCliente, nomeFantasia, nome, cnpjcpf, inscrEstadual, idTipoCadastro, idClienteMaster, idClienteAlvo, emailXML, isEndentregaDiferente, infoEntrega, idClienteTipo, ativo, limiteCredito, motivoBloqueio, idArquivo, diaSemana, idPeriodicidade, inscrMunicipal, codigoSuframa, pessoaFisOuJur, isOptantePeloSimples, idTipoPrazo, idSegmento, idCondPag, idVen, cifFob, idTra, idTraRedespacho, idCarro, isDescIss, isContribuinte, motivoSemRota, infoProducao, isReposicaoEstoque, isCadastradoSuframa, validadeSuframa, tipoUtilizacao, facebook, twitter, instagram, infoFaturamento, temCartaIpi, idEmpPadrao, idRamoAtividade);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }

        }

        /// <summary>
        /// Insert overload without idRamoAtividade; like the update above, it supplies 2 as the
        /// final DAO argument. The caller provides idCliente, dataCriacao and codUsuarioCriacao, so
        /// none of them is generated here.
        /// </summary>
        public void insertCliente(int idCliente,                     string nomeFantasia,    string nome,                 string cnpjcpf,             string inscrEstadual,        int? idTipoCadastro,        int? idClienteMaster,
                                    string idClienteAlvo,            string emailXML,        short isEndentregaDiferente, string infoEntrega,         int idClienteTipo,           bool ativo,                 bool limiteCredito,
                                    DateTime dataCriacao,            string motivoBloqueio,  int idArquivo,               short diaSemana,            int? idPeriodicidade,        string inscrMunicipal,      string codigoSuframa,   string pessoaFisOuJur,  bool isOptantePeloSimples, 
                                    string codUsuarioCriacao,        int idTipoPrazo,        int idSegmento,              int idCondPag,              int idVen,                   short cifFob,               int idTra,                  int? idTraRedespacho,   int? idCarro,
                                    bool isDescIss,                  bool isContribuinte,    string motivoSemRota,        string infoProducao,        bool isReposicaoEstoque,     bool isCadastradoSuframa,   DateTime? validadeSuframa,  short? tipoUtilizacao,   decimal? latitude,   decimal? longitude, 
                                    string facebook,                 string twitter,          string instagram,           string infoFaturamento,     bool temCartaIpi,            int? idEmpPadrao)
        {
            try
            {
                dAOComercial.insertCliente(idCliente, nomeFantasia, nome, cnpjcpf, inscrEstadual, idTipoCadastro, idClienteMaster, idClienteAlvo, emailXML, isEndentregaDiferente, infoEntrega, idClienteTipo, ativo, limiteCredito, dataCriacao, motivoBloqueio, idArquivo, diaSemana, idPeriodicidade, inscrMunicipal, codigoSuframa, pessoaFisOuJur, isOptantePeloSimples, codUsuarioCriacao, idTipoPrazo, idSegmento, idCondPag, idVen, cifFob, idTra, idTraRedespacho, idCarro, isDescIss, isContribuinte, motivoSemRota, infoProducao, isReposicaoEstoque, isCadastradoSuframa, validadeSuframa, tipoUtilizacao, latitude, longitude, facebook, twitter, instagram, infoFaturamento, temCartaIpi, idEmpPadrao, 2);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Full insert overload with explicit idRamoAtividade; keep its argument order in step with
        /// the overload above.
        /// </summary>
        public void insertCliente(int idCliente,                     string nomeFantasia,    string nome,                 string cnpjcpf,             string inscrEstadual,        int? idTipoCadastro,        int? idClienteMaster,
                                    string idClienteAlvo,            string emailXML,        short isEndentregaDiferente, string infoEntrega,         int idClienteTipo,           bool ativo,                 bool limiteCredito,
                                    DateTime dataCriacao,            string motivoBloqueio,  int idArquivo,               short diaSemana,            int? idPeriodicidade,        string inscrMunicipal,      string codigoSuframa,   string pessoaFisOuJur,  bool isOptantePeloSimples,
                                    string codUsuarioCriacao,        int idTipoPrazo,        int idSegmento,              int idCondPag,              int idVen,                   short cifFob,               int idTra,                  int? idTraRedespacho,   int? idCarro,
                                    bool isDescIss,                  bool isContribuinte,    string motivoSemRota,        string infoProducao,        bool isReposicaoEstoque,     bool isCadastradoSuframa,   DateTime? validadeSuframa,  short? tipoUtilizacao,   decimal? latitude,   decimal? longitude,
                                    string facebook,                 string twitter,          string instagram,           string infoFaturamento,     bool temCartaIpi,            int? idEmpPadrao, int idRamoAtividade)
        {
            try
            {
                dAOComercial.insertCliente(idCliente, nomeFantasia, nome, cnpjcpf, inscrEstadual, idTipoCadastro, idClienteMaster, idClienteAlvo, emailXML, isEndentregaDiferente, infoEntrega, idClienteTipo, ativo, limiteCredito, dataCriacao, motivoBloqueio, idArquivo, diaSemana, idPeriodicidade, inscrMunicipal, codigoSuframa, pessoaFisOuJur, isOptantePeloSimples, codUsuarioCriacao, idTipoPrazo, idSegmento, idCondPag, idVen, cifFob, idTra, idTraRedespacho, idCarro, isDescIss, isContribuinte, motivoSemRota, infoProducao, isReposicaoEstoque, isCadastradoSuframa, validadeSuframa, tipoUtilizacao, latitude, longitude, facebook, twitter, instagram, infoFaturamento, temCartaIpi, idEmpPadrao, idRamoAtividade);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Returns only the client's default company id, which is null when the DAO finds no value.
        /// </summary>
        public int? scalarClienteIdEmpPadraoByIdCliente(int idCliente)
        {
            try
            {
                return dAOComercial.scalarClienteIdEmpPadraoByIdCliente(idCliente);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }
        #endregion

        #region Tabela do BD_CLIENTEALVO

        /// <summary>
        /// Target clients are keyed by a string id, unlike regular clients.
        /// </summary>
        public BD_ClienteAlvo getClienteAlvoByIdCliente(string idCliente)
        {
            try
            {
                return dAOComercial.getClienteAlvoByIdCliente(idCliente);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Target-client counterpart of preencheClienteRel with two optional tables. A null tabelas
        /// fills both, an empty list fills none, and a null row returns a wrapper with no lookups.
        /// </summary>
        public RL_ClienteAlvo preecherClienteAlvoRel(BD_ClienteAlvo bD_ClienteAlvo, List<RL_ClienteAlvo.TABELAS> tabelas)
        {
            try
            {
                RL_ClienteAlvo rL_ClienteAlvo = new RL_ClienteAlvo();
                rL_ClienteAlvo.BD_ClienteAlvo = bD_ClienteAlvo;
                if (rL_ClienteAlvo.BD_ClienteAlvo != null)
                {
                    if (tabelas == null || tabelas.Contains(RL_ClienteAlvo.TABELAS.BD_ClienteTipo))
                        rL_ClienteAlvo.BD_ClienteTipo = dAOComercial.getClienteTipoByIdClienteTipo(rL_ClienteAlvo.BD_ClienteAlvo.IDCLIENTETIPO.GetValueOrDefault());

                    if (tabelas == null || tabelas.Contains(RL_ClienteAlvo.TABELAS.BD_Estado))
                        rL_ClienteAlvo.BD_Estado = dAOComercial.getEstadoBySigla(rL_ClienteAlvo.BD_ClienteAlvo.UF);
                }
                return rL_ClienteAlvo;
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao preencher rl_clientealvo (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Loads the target client and delegates to preecherClienteAlvoRel, so a missing id returns
        /// a wrapper with a null BD_ClienteAlvo.
        /// </summary>
        public RL_ClienteAlvo getClienteAlvoRelByIdCliente(string idCliente, List<RL_ClienteAlvo.TABELAS> tabelas)
        {
            try
            {
                BD_ClienteAlvo bD_ClienteAlvo = dAOComercial.getClienteAlvoByIdCliente(idCliente);
                return preecherClienteAlvoRel(bD_ClienteAlvo, tabelas);
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter rl_clientealvo por idcliente (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// The DAO builds the whole report list; no related lookups are made per row here.
        /// </summary>
        public List<RL_ClienteAlvo> getClienteAlvoRelByTodos()
        {
            try
            {
                return dAOComercial.getClienteAlvoRelByTodos();
            }
            catch (Exception error)
            {
                throw new Exception("- erro ao obter rl_clientealvo todos (ServicoComercial): " + error.Message, error);
            }
        }

        /// <summary>
        /// Sets the active flag of a target client to the given value.
        /// </summary>
        public void setClienteAlvoUpdateAtivo(string idCliente, bool ativo)
        {
            try
            {
                dAOComercial.setClienteAlvoUpdateAtivo(idCliente, ativo);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }

        /// <summary>
        /// Target-client visit route update; both values are nullable and forwarded unchanged.
        /// </summary>
        public void setClienteAlvoUpdateRotaVisita(string idCliente, short? idPeriodicidade, short? diaSemana)
        {
            try
            {
                dAOComercial.setClienteAlvoUpdateRotaVisita(idCliente, idPeriodicidade, diaSemana);
            }
            catch (Exception error)
            {
                throw Excecao.lancarExcecao(error);
            }
        }
        #endregion
    }
}
