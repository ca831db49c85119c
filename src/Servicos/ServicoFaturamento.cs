/*
 * Service layer over invoice (nota) data: most public methods forward their arguments to one
 * DAOFaturamento created in the constructor, return the result unchanged and translate any
 * exception on the way out. Queries taking listaEmpresaValida keep only rows whose IDEMP belongs
 * to those companies. Some do this through a private filtrar* helper after the DAO returns every
 * company's rows, and others hand the id list to the DAO. The RL_ builders (preencheNotaRel,
 * getNotaItemRelByIdNota, getMovTemposRelByIdNota, getTemposRelByIdMovTempos, getCtrcByIdNota)
 * assemble composite objects with one lookup per related row or table. Apart from the DAO, an
 * instance holds no state and needs no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.Servicos
{
    /// <summary>
    /// Holds one DAOFaturamento per instance. Methods that need other DAOs or services (DAOGeral,
    /// DAOComercial, DAOFinanceiro, DAOProducao, ServicoComercial, ServicoGeral) create fresh ones
    /// inside the call and do not keep them, so two calls never share those objects.
    /// </summary>
    public class ServicoFaturamento
    {
        /// <summary>
        /// Creates the DAOFaturamento that nearly every method depends on. The field is assigned
        /// nowhere else, so any instance built through this constructor reaches its methods with
        /// the DAO already set.
        /// </summary>
        public ServicoFaturamento()
        {
            dAOFaturamento = new DAO.DAOFaturamento();
        }

        /// <summary>
        /// Declared after the constructor but has no initializer, so its position changes nothing:
        /// the constructor's assignment is the only value it ever gets.
        /// </summary>
        private DAO.DAOFaturamento dAOFaturamento;

        #region NOTA
        /// <summary>
        /// Returns whatever DAOFaturamento.getNotaByIdNota yields for the key, with no company
        /// check. Most methods below repeat this shape: delegate inside try, and on failure throw
        /// the exception that Excecao.lancarExcecao returns for the caught one.
        /// </summary>
        public BD_Nota getNotaByidNota(int idNota)
        {
            try
            {
                return dAOFaturamento.getNotaByIdNota(idNota);
            }
            catch (Exception ex)
            {
                // The object returned by Excecao.lancarExcecao is what gets thrown, so a failed
                // DAO call never yields a return value from this method; callers see that
                // exception, not the raw DAO one.
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The argument is passed straight through with the DAO's naming: this method receives
        /// idNotaDestino and calls the DAO's NotaOrigem query with it, while getNotaByNotaDestino
        /// below receives idNotaOrigem for the NotaDestino query. Keep that pairing when changing
        /// either side.
        /// </summary>
        public List<BD_Nota> getNotaByNotaOrigem(int idNotaDestino)
        {
            try
            {
                return dAOFaturamento.getNotaByNotaOrigem(idNotaDestino);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Mirror of getNotaByNotaOrigem: an origin id goes into the DAO's NotaDestino query and
        /// the list comes back without any company filtering.
        /// </summary>
        public List<BD_Nota> getNotaByNotaDestino(int idNotaOrigem)
        {
            try
            {
                return dAOFaturamento.getNotaByNotaDestino(idNotaOrigem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same input as getNotaByNotaDestino but runs the DAO's Validas variant; which linked
        /// notas count as valid is decided entirely inside the DAO, not here.
        /// </summary>
        public List<BD_Nota> getNotaByNotaDestinoValidas(int idNotaOrigem)
        {
            try
            {
                return dAOFaturamento.getNotaByNotaDestinoValidas(idNotaOrigem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Two-step query. The DAO returns every nota matching the emission date, then
        /// filtrarEmpresaNota drops rows whose IDEMP is not in listaEmpresaValida. Example: valid
        /// companies with IDEMP 1 and 3, and notas from companies 1, 2 and 3, leave only the notas
        /// of 1 and 3.
        /// </summary>
        public List<BD_Nota> getNotaByNaoTemCTRCEmitido(DateTime dataEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_Nota> temp = dAOFaturamento.getNotaByNaoTemCTRCEmitido(dataEmissao);
                // The filter builds a new list in the original order. An empty listaEmpresaValida
                // therefore yields an empty result, not the unfiltered one, and a null one makes
                // the filter throw.
                temp = filtrarEmpresaNota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns a list because the DAO may match more than one nota for the same access key. No
        /// company filter runs here, so notas of every company are returned.
        /// </summary>
        public List<BD_Nota> getNotaByChaveAcesso(string chaveAcesso)
        {
            try
            {
                return dAOFaturamento.getNotaByChaveAcesso(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Narrows the access-key lookup to one company inside the DAO query itself instead of
        /// filtering rows in memory afterwards.
        /// </summary>
        public List<BD_Nota> getNotaByChaveAcessoIdEmp(string chaveAcesso, int idEmp)
        {
            try
            {
                return dAOFaturamento.getNotaByChaveAcessoIdEmp(chaveAcesso, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// All six criteria reach the DAO unchanged, including the nullable isNotaServico and
        /// idCliente when the caller leaves them null. How a null criterion is treated is decided
        /// in the DAO. No company list is involved because idEmp already selects one company.
        /// </summary>
        public List<BD_Nota> getNotaByPeriodoEmissaoEmpServico(DateTime dataInicioEmissao, DateTime dataFimEmissao, int idEmp, bool? isNotaServico, bool isSemPapel, int? idCliente)
        {
            try
            {
                return dAOFaturamento.getNotaByPeriodoEmissaoEmpServico(dataInicioEmissao, dataFimEmissao, idEmp, isNotaServico, isSemPapel, idCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        //.................relatorio da nota
        public RL_Nota preencheNotaRel(BD_Nota bD_Nota, List<RL_Nota.TABELAS> listaTabelas)
        {
            // Builds an RL_Nota around bD_Nota and loads each related table only when listaTabelas
            // is null (load all) or contains that table's enum value. An empty, non-null list
            // loads nothing and returns just the wrapped nota. Records reached through a nullable
            // column are skipped when that column is null. bD_Nota must not be null: the first
            // read of rL_Nota.BD_Nota would throw, and the catch would rethrow it wrapped.
            try
            {
                //daos
                DAO.DAOGeral dAOGeral = new DAO.DAOGeral();
                // These DAOs and the ServicoComercial are created on every call, so
                // getNotaRelByidCliente, which calls this once per nota, creates a new set for
                // each nota.
                DAO.DAOContabil dAOContabil = new DAO.DAOContabil();
                DAO.DAOComercial dAOComercial = new DAO.DAOComercial();
                DAO.DAOFinanceiro dAOFinanceiro = new DAO.DAOFinanceiro();
                //servicos
                ServicoComercial servicoComercial = new ServicoComercial();

                RL_Nota rL_Nota = new RL_Nota();
                // Set before any lookup because every later key is read through rL_Nota.BD_Nota.
                rL_Nota.BD_Nota = bD_Nota;

                //empresa
                if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_Empresa)))
                {
                    // Empresa, tipo de movimento and nota chave are looked up without checking
                    // their keys, unlike the nullable foreign keys further down, which are guarded
                    // first.
                    rL_Nota.BD_Empresa = dAOGeral.getEmpresaByIdEmpBackground(rL_Nota.BD_Nota.IDEMP);
                }
                //tipo de movimento
                if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_TipoMovimento)))
                {
                    // The movement type is resolved by code together with the nota's company id,
                    // so the same CODTIPOMOV under another IDEMP resolves to that company's
                    // record.
                    rL_Nota.BD_TipoMovimento = dAOContabil.getTipoMovimentoByCodTipoMov(rL_Nota.BD_Nota.CODTIPOMOV, rL_Nota.BD_Nota.IDEMP);
                }
                //nota chave
                if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_NotaChave)))
                {
                    // Reads the id from the bD_Nota parameter directly; it is the same object
                    // stored in rL_Nota.BD_Nota, so either path gives the same value.
                    rL_Nota.BD_NotaChave = dAOFaturamento.getNotaChaveByIdNota(bD_Nota.IDNOTA);
                }
                //cliente
                if (rL_Nota.BD_Nota.IDCLIENTE != null)
                {
                    // The client needs both a non-null IDCLIENTE and the BD_Cliente entry in
                    // listaTabelas. GetValueOrDefault cannot fall back to 0 here because the outer
                    // check already excluded null.
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_Cliente)))
                    {
                        rL_Nota.BD_Cliente = dAOComercial.getClienteByIdCliente(rL_Nota.BD_Nota.IDCLIENTE.GetValueOrDefault());
                        // The address is requested only when a client row was actually found. A
                        // dangling IDCLIENTE therefore leaves both BD_Cliente and RL_Endereco
                        // unset, even when RL_Endereco was asked for.
                        if (rL_Nota.BD_Cliente != null)
                        {
                            //endereco principal
                            if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.RL_Endereco)))
                            {
                                // Asks ServicoComercial for the address of the nota's client id
                                // with the literal 1 as the second argument. The key comes from
                                // the nota, not from the loaded BD_Cliente object.
                                rL_Nota.RL_Endereco = servicoComercial.getEnderecoRelByIdClienteIdTipo(rL_Nota.BD_Nota.IDCLIENTE.GetValueOrDefault(), 1);
                            }
                        }
                    }
                }
                //condicao de pagamento
                if (rL_Nota.BD_Nota.IDCONDPAG != null)
                {
                    // Payment condition is fetched only when IDCONDPAG has a value. A nota without
                    // one leaves BD_CondPagamento at its default whatever listaTabelas says.
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_CondPagamento)))
                    {
                        rL_Nota.BD_CondPagamento = dAOFinanceiro.getCondPagamentoByIdCondPag(rL_Nota.BD_Nota.IDCONDPAG.GetValueOrDefault());
                    }
                }
                //status nota
                if (!String.IsNullOrWhiteSpace(rL_Nota.BD_Nota.CODSTATUSMOV))
                {
                    // The status code is a string, so the guard is IsNullOrWhiteSpace rather than
                    // a null check: an empty or blank CODSTATUSMOV such as "  " skips the lookup
                    // the same way null does.
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_StatusMov)))
                    {
                        rL_Nota.BD_StatusMov = dAOComercial.getStatusMovByCodStatusMov(rL_Nota.BD_Nota.CODSTATUSMOV);
                    }
                }
                //tipo prazo entrega
                if (rL_Nota.BD_Nota.IDTIPOPRAZO != null)
                {
                    // Same nullable-key rule for the delivery-term type: no IDTIPOPRAZO, no query.
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_TipoPrazoEntrega)))
                    {
                        rL_Nota.BD_TipoPrazoEntrega = dAOComercial.getTipoPrazoEntregaByIdPrazo(rL_Nota.BD_Nota.IDTIPOPRAZO.GetValueOrDefault());
                    }
                }
                //transportadora
                if (rL_Nota.BD_Nota.IDTRA != null)
                {
                    // Transportadora follows the same rule; a nota with no IDTRA never queries
                    // DAOComercial for a carrier.
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_Transportadora)))
                    {
                        rL_Nota.BD_Transportadora = dAOComercial.getTransportadoraByIdTra(rL_Nota.BD_Nota.IDTRA.GetValueOrDefault());
                    }
                }
                //vendedor
                if (rL_Nota.BD_Nota.IDVEN != null)
                {
                    // Vendedor lookup, again skipped when IDVEN is null.
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.BD_Vendedor)))
                    {
                        rL_Nota.BD_Vendedor = dAOComercial.getVendedorByIdVen(rL_Nota.BD_Nota.IDVEN.GetValueOrDefault());
                    }
                }
                //movimentacao dos tempos
                if ((listaTabelas == null) || (listaTabelas.Contains(RL_Nota.TABELAS.SC_MovTempos)))
                {
                    // Reads the nota id through rL_Nota.IDNOTA and stores the DAO's SC_MovTempos
                    // as returned, including a null result when nothing matches.
                    SC_MovTempos sC_MovTempos = dAOFaturamento.getMovTemposScriptByIdNotaNaoReentrega(rL_Nota.IDNOTA);
                    rL_Nota.SC_MovTempos = sC_MovTempos;
                }

                return rL_Nota;
            }
            catch (Exception ex)
            {
                // Failures are wrapped in a plain Exception whose message prefixes the original
                // message and whose InnerException keeps the original, instead of going through
                // Excecao.lancarExcecao like most methods.
                throw new Exception("- erro ao preencher relnota (ServicoFaturamento): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns an empty RL_Nota, not null, when no nota exists for idNota. To detect a miss,
        /// callers must check RL_Nota.BD_Nota rather than the returned object.
        /// </summary>
        public RL_Nota getNotaRelByidNota(int idNota, List<RL_Nota.TABELAS> listaTabelas)
        {
            try
            {
                RL_Nota rL_Nota = new RL_Nota();

                BD_Nota bD_Nota = dAOFaturamento.getNotaByIdNota(idNota);
                if (bD_Nota != null)
                {
                    // Only reached with a non-null nota, which is the precondition preencheNotaRel
                    // needs.
                    rL_Nota = preencheNotaRel(bD_Nota, listaTabelas);
                }

                return rL_Nota;
            }
            catch (Exception ex)
            {
                // Uses the same message-prefix wrapping as preencheNotaRel, so an error raised
                // there reaches the caller wrapped twice, each layer adding its own prefix.
                throw new Exception("- erro ao obter relnota por idNota (ServicoFaturamento): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Builds one RL_Nota per nota of the client through preencheNotaRel, so a client with 50
        /// notas and listaTabelas null triggers 50 full rounds of related-table lookups. Null
        /// entries from the DAO are skipped instead of being added, and the result carries no
        /// company filter.
        /// </summary>
        public List<RL_Nota> getNotaRelByidCliente(int idCliente, List<RL_Nota.TABELAS> listaTabelas)
        {
            try
            {
                List<RL_Nota> lista = new List<RL_Nota>();
                foreach (BD_Nota bD_Nota in dAOFaturamento.getNotaByIdCliente(idCliente))
                {
                    RL_Nota rL_Nota = new RL_Nota();
                    if (bD_Nota != null)
                    {
                        rL_Nota = preencheNotaRel(bD_Nota, listaTabelas);
                        lista.Add(rL_Nota);
                    }
                }

                return lista;                
            }
            catch (Exception ex)
            {
                // Unlike getNotaRelByidNota, errors here go through Excecao.lancarExcecao. An
                // exception from preencheNotaRel arrives already wrapped by its own catch before
                // lancarExcecao sees it.
                throw Excecao.lancarExcecao(ex);
            }
        }
        //..................script dos 'TipoObjetoSc'
        public List<SC_Nota> getNotaScriptByIdCliente(int idCliente, List<BD_Empresa> listaEmpresaValida)
        {
            // Fetches every script row of the client across all companies, then keeps only those
            // of companies in listaEmpresaValida through filtrarEmpresaNotaScript.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByIdCliente(idCliente);
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public SC_Nota getNotaScriptByIdNota(int idNota)
        {
            try
            {
                // FirstOrDefault turns the DAO list into a single row: the first one if several
                // match, null if none, with no company check.
                return dAOFaturamento.getNotaScriptByIdNota(idNota).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpBySimplesFatPendente(List<BD_Empresa> listaEmpresaValida)
        {
            // The DAO query takes no arguments, so every company's pending rows are fetched and
            // the company restriction is applied afterwards, in memory.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptBySimplesFatPendente();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            } 
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByDevolucaoPendente(List<BD_Empresa> listaEmpresaValida)
        {
            // Same fetch-then-filter shape for the DAO's pending-return query; which notas are
            // pending is decided in the DAO.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByDevolucaoPendente();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByDevolucaoFinalizar(List<BD_Empresa> listaEmpresaValida)
        {
            // Fetch-then-filter for the list of returns to finalize. An empty DAO result simply
            // gives an empty list after the filter.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByDevolucaoFinalizar();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByConfirmacaoEntregaPendente(List<BD_Empresa> listaEmpresaValida)
        {
            // Delivery confirmations still pending, restricted to the caller's companies after the
            // DAO returns every company's rows.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByConfirmacaoEntregaPendente();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByClienteVemBuscar(List<BD_Empresa> listaEmpresaValida)
        {
            // Rows the DAO selects for the client-pickup case, filtered to listaEmpresaValida in
            // memory.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByClienteVemBuscar();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByColetaTransportadoraPendente(List<BD_Empresa> listaEmpresaValida)
        {
            // Carrier pickups still pending. The DAO defines "pending"; this layer only removes
            // other companies' rows.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByColetaTransportadoraPendente();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByPBHBoletoPendente(List<BD_Empresa> listaEmpresaValida)
        {
            // PBH boleto-pending rows. A null listaEmpresaValida makes the filter's Select throw,
            // and the error then passes through Excecao.lancarExcecao twice: once in the helper
            // and once here.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByPBHBoletoPendente();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByPBHNaoTransmitida(List<BD_Empresa> listaEmpresaValida)
        {
            // PBH rows not yet transmitted, fetched without arguments and then filtered by
            // company.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByPBHNaoTransmitida();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByPBHPendenteSubstituicao(List<BD_Empresa> listaEmpresaValida)
        {
            // Rows pending substitution, with the same two-step fetch and company filter.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByPBHPendenteSubstituicao();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScriptByServicos(List<BD_Empresa> listaEmpresaValida)
        {
            // Every service nota the DAO returns, narrowed to the valid companies.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByServicos();
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScriptByServicosPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idStatusTransmissao, List<BD_Empresa> listaEmpresaValida)
        {
            // Date range and transmission status go to the DAO unchanged; the company restriction
            // is the only work done here. idStatusTransmissao is not checked against the status
            // table at this layer.
            try
            {
                List<SC_Nota> temp = dAOFaturamento.getNotaScriptByServicosPeriodoEmissao(dataEmissaoInicio, dataEmissaoFim, idStatusTransmissao);
                temp = filtrarEmpresaNotaScript(temp, listaEmpresaValida);
                return temp;
            } 
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Nota> getNotaScritpByChaveAcesso(string chaveAcesso)
        {
            // No company filter, so a key present under several companies returns rows for all of
            // them.
            try
            {
                return dAOFaturamento.getNotaScriptByChaveAcesso(chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaGerarCTRC> getNotaScriptByNaoTemCTRCEmitido(DateTime dataSaidaInicio, DateTime dataSaidaFim, List<BD_Empresa> listaEmpresaValida)
        {
            // Returns SC_NotaGerarCTRC rows for a departure period. Each row type needs its own
            // filter overload, so the GerarCTRC helper is used here.
            try
            {
                List<SC_NotaGerarCTRC> temp = dAOFaturamento.getNotaScriptByNaoTemCTRCEmitido(dataSaidaInicio, dataSaidaFim);
                temp = filtrarEmpresaNotaScriptGerarCTRC(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaGerarCTRC> getNotaScriptByNaoTemCTRCEmitidoBackground(DateTime dataSaidaInicio, DateTime dateSaidaFim, List<BD_Empresa> listaEmpresaValida)
        {
            // Same company filter as getNotaScriptByNaoTemCTRCEmitido; the two differ only in
            // which DAO query runs, here the Background one.
            try
            {
                List<SC_NotaGerarCTRC> temp = dAOFaturamento.getNotaScriptByNaoTemCTRCEmitidoBackground(dataSaidaInicio, dateSaidaFim);
                temp = filtrarEmpresaNotaScriptGerarCTRC(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //....pesquisa
        public SC_NotaPesq getNotaScriptPesqByIdNota(int idNota)
        {
            // Unfiltered single-row form: returns the first SC_NotaPesq for the id, or null, with
            // no company check. The overload below takes listaEmpresaValida and returns a list.
            try
            {
                return dAOFaturamento.getNotaScriptPesqByIdNota(idNota).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqByIdNota(int idNota, List<BD_Empresa> listaEmpresaValida)
        {
            // List form of the same query. When the nota belongs to a company outside
            // listaEmpresaValida, the result is an empty list rather than null.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqByIdNota(idNota);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqByVendaIdCliente(int idCliente, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // isVendaFranquia is nullable and forwarded as is; the company filter runs after the
            // DAO call.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqByVendaIdCliente(idCliente, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqByVendaPeriodoEmissao(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Sales in an emission period, filtered by company in memory. The DAO receives
            // dataInicio and dataFim without any check that the start precedes the end.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqByVendaPeriodoEmissao(dataInicio, dataFim, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqByVendaNumeroNota(string numeroNota, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Searches by note number passed as a string, with the franchise flag forwarded
            // unchanged and the company filter applied afterwards.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqByVendaNumeroNota(numeroNota, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //...pesquisa novo
        public List<SC_NotaPesq> getNotaScriptPesqNovoByIdNota(int idNota, List<BD_Empresa> listaEmpresaValida)
        {
            // Id lookup against the DAO's Novo search query. It returns a company-filtered list
            // rather than the single row of getNotaScriptPesqByIdNota(int).
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByIdNota(idNota);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByListaIdNota(List<int> listaIdNota)
        {
            // Takes a list of ids and applies no company filter, so it returns rows for whichever
            // companies those ids belong to.
            try
            {
                return dAOFaturamento.getNotaScriptPesqNovoByListaIdNota(listaIdNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByVendaIdCliente(int idCliente, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Client search over the Novo query, narrowed to the valid companies once the DAO
            // returns.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByVendaIdCliente(idCliente, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByVendaPeriodoEmissao(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Period search over the Novo query; same in-memory company filter.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByVendaPeriodoEmissao(dataInicio, dataFim, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByVendaNumeroNota(string numeroNota, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Note-number search over the Novo query, filtered by company after the DAO call.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByVendaNumeroNota(numeroNota, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByDevolucaoPeriodoEmissao(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Calls the DAO's getNotaScriptPesqNovoByPeriodoEmissaoDevolucao, whose name orders
            // the words differently from this method. The arguments keep the same order.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByPeriodoEmissaoDevolucao(dataInicio, dataFim, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoIdVen(DateTime dataInicio, DateTime dataFim, int idVen, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Adds a seller id to the period search. The DAO applies the seller condition, and the
            // company filter runs on what it returns.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByPeriodoEmissaoIdVen(dataInicio, dataFim, idVen, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoCidadeUF(DateTime dataInicio, DateTime dataFim, string uf, int idCidade, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // uf (string) and idCidade (int) both reach the DAO without validation; only the
            // company restriction happens here.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByPeriodoEmissaoCidadeUF(dataInicio, dataFim, uf, idCidade, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoBonificacoes(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Bonus notas for the period, company-filtered afterwards.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByPeriodoEmissaoBonificacoes(dataInicio, dataFim, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoRemessa(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Remessa notas for the period, company-filtered afterwards.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByPeriodoEmissaoRemessa(dataInicio, dataFim, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoServicos(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // Service notas for the period from the Novo search, company-filtered afterwards.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByPeriodoEmissaoServicos(dataInicio, dataFim, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqByServicoTransporteSemDP(DateTime dataInicioEmissao, DateTime dataFimEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            // Transport services without a DP in the emission range; the DAO takes only the two
            // dates, and this layer removes other companies' rows.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqByServicoTransporteSemDP(dataInicioEmissao, dataFimEmissao);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoCodTipoMov(DateTime dataInicio, DateTime dataFim, string codTipoMov, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            // codTipoMov is a string code forwarded unchanged next to the dates and the franchise
            // flag.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.getNotaScriptPesqNovoByPeriodoEmissaoCodTipoMov(dataInicio, dataFim, codTipoMov, isVendaFranquia);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> getNotaScriptPesqNovoByImprimirSemPapel()
        {
            // Takes no parameters and applies no company filter, returning the DAO's whole
            // paperless-print list.
            try
            {
                return dAOFaturamento.getNotaScriptPesqNovoByImprimirSemPapel();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaPesq> GetNotaScriptPesqNovoByTransportadora(DateTime dataInicio, DateTime dataFim, int idTra, List<BD_Empresa> listaEmpresaValida)
        {
            // Carrier search by period. The method and its DAO call start with a capital G, unlike
            // most of the class, which matters when searching for callers.
            try
            {
                List<SC_NotaPesq> temp = dAOFaturamento.GetNotaScriptPesqNovoByTransportadora(dataInicio, dataFim, idTra);
                temp = filtrarEmpresaNotaScriptPesq(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //....monitora
        public List<SC_NotaMonitora> getNotaScriptMonitoraByAgendamento(List<BD_Empresa> listaEmpresaValida)
        {
            // Scheduling monitor rows, filtered with the SC_NotaMonitora helper.
            try
            {
                List<SC_NotaMonitora> temp = dAOFaturamento.getNotaScriptMonitoraByAgendamento();
                temp = filtrarEmpresaNotaScriptMonitora(temp, listaEmpresaValida);
                return temp;
            } 
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMonitora> getNotaScriptMonitoraByMonitoramento(bool isPendecia, bool isClienteVemBuscar, List<BD_Empresa> listaEmpresaValida)
        {
            // Both flags go to the DAO to choose the rows; the parameter keeps the spelling
            // isPendecia. Only the company restriction is applied here.
            try
            {
                List<SC_NotaMonitora> temp = dAOFaturamento.getNotaScriptMonitoraByMonitoramento(isPendecia, isClienteVemBuscar);
                temp = filtrarEmpresaNotaScriptMonitora(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaEntregaBaixada> getNotaScriptEntregaBaixadaByPeridoEntrega(DateTime dataInicio, DateTime dataFim, List<BD_Empresa> listaEmpresaValida)
        {
            // Deliveries settled within the period, filtered by company with FindAll in the
            // EntregaBaixada helper.
            try
            {
                List<SC_NotaEntregaBaixada> temp = dAOFaturamento.getNotaScriptEntregaBaixadaByPeridoEntrega(dataInicio, dataFim);
                temp = filtrarEmpresaNotaScriptEntregaBaixada(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        } 
        //....montagem rota
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByMontagemRota(DateTime dataSaida, List<BD_Empresa> listaEmpresaValida)
        {
            // Route-assembly rows for one departure date. The DAO returns every company's rows,
            // and filtrarEmpresaNotaScriptMontagemRota narrows them.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByMontagemRota(dataSaida);
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRelatorioRota(DateTime dataSaida, List<BD_Empresa> listaEmpresaValida)
        {
            // Same date-driven fetch for the route report, with the same in-memory filter.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByRelatorioRota(dataSaida);
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosExpedicao(List<BD_Empresa> listaEmpresaValida)
        {
            // No date argument: the DAO returns the expedition rows it selects, then other
            // companies' rows are removed.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByRomaneiosExpedicao();
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosBalcaoBriroVia(List<BD_Empresa> listaEmpresaValida)
        {
            // Counter pickup rows, fetched with no arguments and company-filtered afterwards.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByRomaneiosBalcaoBriroVia();
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosBalcaoBriroViaCarro(int? idCarro, int confirmaEntrega, List<BD_Empresa> listaEmpresaValida)
        {
            // idCarro may be null and is forwarded as null. confirmaEntrega is an int passed to
            // the DAO unchanged.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByRomaneiosBalcaoBriroViaCarro(idCarro, confirmaEntrega);
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosSeparados(DateTime dataSaida, List<BD_Empresa> listaEmpresaValida)
        {
            // Separated romaneios for a departure date, filtered by company.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByRomaneiosSeparados(dataSaida);
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoqueSeparando(List<BD_Empresa> listaEmpresaValida)
        {
            // Stock-release rows still being separated, filtered by company after fetching.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByBaixaEstoqueSeparando();
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoqueBalcao(List<BD_Empresa> listaEmpresaValida)
        {
            // Counter stock-release rows, filtered by company after fetching.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByBaixaEstoqueBalcao();
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoqueBalcaoCarro(int? idCarro, List<BD_Empresa> listaEmpresaValida)
        {
            // Counter stock release for one vehicle. A null idCarro is forwarded as null, and the
            // DAO decides what that selects.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByBaixaEstoqueBalcaoCarro(idCarro);
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByBaixaEstoquePendencias(List<BD_Empresa> listaEmpresaValida)
        {
            // Stock-release rows with pending issues, filtered by company.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByBaixaEstoquePendencias();
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaMontagemRota> getNotaScriptMontagemRotaByRomaneiosExpedicaoBackgroud(List<BD_Empresa> listaEmpresaValida)
        {
            // Calls the same DAO query as getNotaScriptMontagemRotaByRomaneiosExpedicao rather
            // than a separate background query. Both methods therefore return the same rows for
            // the same companies.
            try
            {
                List<SC_NotaMontagemRota> temp = dAOFaturamento.getNotaScriptMontagemRotaByRomaneiosExpedicao();
                temp = filtrarEmpresaNotaScriptMontagemRota(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //....romaneio
        public SC_NotaRomaneio getNotaScriptRomaneioByIdNota(int idNota)
        {
            // Single romaneio row for a nota, returned exactly as the DAO gives it, with no
            // company check.
            try
            {
                return dAOFaturamento.getNotaScriptRomaneioByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaRomaneioAlerta> getNotaScriptRomaneioAlertaByCanceladas(List<BD_Empresa> listaEmpresaValida)
        {
            // Uses the DAO's Background query for cancelled-nota alerts, then filters the rows
            // with FindAll.
            try
            {
                List<SC_NotaRomaneioAlerta> temp = dAOFaturamento.getNotaScriptRomaneioAlertaByCanceladasBackground();
                temp = filtrarEmpresaNotaScriptRomaneioAlerta(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaRomaneioAlerta> getNotaScriptRomaneioAlertaByDevolucoes(List<BD_Empresa> listaEmpresaValida)
        {
            // Returned-goods alerts, also from a Background DAO query, narrowed to the valid
            // companies.
            try
            {
                List<SC_NotaRomaneioAlerta> temp = dAOFaturamento.getNotaScriptRomaneioAlertaByDevolucoesBackground();
                temp = filtrarEmpresaNotaScriptRomaneioAlerta(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //....emissor nfse
        public List<SC_NotaEmissorNFSe> getNotaScriptEmissorNFSeByPBHNaoTransmitida(bool isDPGerada, List<BD_Empresa> listaEmpresaValida)
        {
            // isDPGerada selects, inside the DAO, which untransmitted PBH notas come back. The
            // list is then filtered by company.
            try
            {
                List<SC_NotaEmissorNFSe> temp = dAOFaturamento.getNotaScriptEmissorNFSeByPBHNaoTransmitida(isDPGerada);
                temp = filtrarEmpresaNotaScriptEmissorNFSe(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaEmissorNFSe> getNotaScriptEmissorNFSeByServicosPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idStatusTransmissao, List<BD_Empresa> listaEmpresaValida)
        {
            // Four-argument form: runs the DAO's dedicated ServicosPeriodoEmissao query, then the
            // NFSe company filter.
            try
            {
                List<SC_NotaEmissorNFSe> temp = dAOFaturamento.getNotaScriptEmissorNFSeByServicosPeriodoEmissao(dataEmissaoInicio, dataEmissaoFim, idStatusTransmissao);
                temp = filtrarEmpresaNotaScriptEmissorNFSe(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaEmissorNFSe> getNotaScriptEmissorNFSeByServicosPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idStatusTransmissao, int isNotaImpressa, List<BD_Empresa> listaEmpresaValida)
        {
            // Overload with isNotaImpressa. Instead of the dedicated period query it calls the
            // DAO's PesquisaEmissaoNumero search with 0 and 0 for the number range and -1 and -1
            // for respLogistica and entregaPropria. Only the dates, the status and isNotaImpressa
            // come from the caller.
            try
            {
                List<SC_NotaEmissorNFSe> temp = dAOFaturamento.getNotaScriptEmissorNFSeByPesquisaEmissaoNumero(dataEmissaoInicio, dataEmissaoFim, 0, 0, idStatusTransmissao, isNotaImpressa, -1, -1);
                temp = filtrarEmpresaNotaScriptEmissorNFSe(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaEmissorNFSe> getNotaScriptEmissorNFSeByPesquisaEmissaoNumero(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int numeroNotaInicio, int numeroNotaFim, int idStatusTransmissao, int isNotaImpressa, int respLogistica, int entregaPropria, List<BD_Empresa> listaEmpresaValida)
        {
            // Full search: every criterion goes to the DAO in the order shown, and the company
            // restriction is applied to the returned rows.
            try
            {
                List<SC_NotaEmissorNFSe> temp = dAOFaturamento.getNotaScriptEmissorNFSeByPesquisaEmissaoNumero(dataEmissaoInicio, dataEmissaoFim, numeroNotaInicio, numeroNotaFim, idStatusTransmissao, isNotaImpressa, respLogistica, entregaPropria);
                temp = filtrarEmpresaNotaScriptEmissorNFSe(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //....performance
        public List<SC_MovTemposPerformance> getMovTemposScriptPerformanceByPeriodoSaidaIdTra(int idTra, DateTime dataSaidaInicial, DateTime dataSaidaFinal, List<BD_Empresa> listaEmpresaValida)
        {
            // Carrier performance rows by departure period. The DAO takes idTra first, then the
            // dates, the same order this method uses.
            try
            {
                List<SC_MovTemposPerformance> temp = dAOFaturamento.getMovTemposScriptPerformanceByPeriodoSaidaIdTra(idTra, dataSaidaInicial, dataSaidaFinal);
                temp = filtrarEmpresaMovTemposScriptPerformance(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_MovTemposPerformance> getMovTemposScriptPerformanceByPeriodoSaidaListaIdNota(DateTime dataSaidaInicial, DateTime dataSaidaFinal, List<int> listaIdNota)
        {
            // Restricts by a list of nota ids and applies no company filter.
            try
            {
                return dAOFaturamento.getMovTemposScriptPerformanceByPeriodoSaidaListaIdNota(dataSaidaInicial, dataSaidaFinal, listaIdNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //....transportadora
        public List<SC_NotaTransportadora> GetNotaByPeriodoTransportadora(DateTime dataSaidaInicio, DateTime dataSaidaFim, int idTransportadora, List<BD_Empresa> listaEmpresaValida)
        {
            // Here the company restriction is pushed into the query: the valid companies become a
            // list of IDEMP values passed to the DAO, and nothing is filtered in memory
            // afterwards.
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(empresa => empresa.IDEMP).ToList();
                return dAOFaturamento.GetNotaByPeriodoTransportadora(dataSaidaInicio, dataSaidaFim, idTransportadora, listaIdEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Each filtrar* helper projects listaEmpresaValida to its IDEMP values and returns a new
        /// list of the rows whose IDEMP is among them, in their original order.
        /// List&lt;int&gt;.Contains scans linearly, so n rows against m companies cost about n·m
        /// comparisons. An empty company list gives an empty result. A null argument throws inside
        /// the try and is rethrown through Excecao.lancarExcecao.
        /// </summary>
        private List<SC_NotaEmissorNFSe> filtrarEmpresaNotaScriptEmissorNFSe(List<SC_NotaEmissorNFSe> listaSC_NotaEmissorNFSe, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Where(...).ToList() builds a new list. The caller's list is not modified; only
                // the local parameter is reassigned.
                listaSC_NotaEmissorNFSe = listaSC_NotaEmissorNFSe.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_NotaEmissorNFSe;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<SC_NotaRomaneioAlerta> filtrarEmpresaNotaScriptRomaneioAlerta(List<SC_NotaRomaneioAlerta> listaSC_NotaRomaneioAlerta, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // FindAll gives the same result as Where(...).ToList() in the other helpers: a new
                // List holding the matching rows in order.
                listaSC_NotaRomaneioAlerta = listaSC_NotaRomaneioAlerta.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaSC_NotaRomaneioAlerta;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<SC_NotaEntregaBaixada> filtrarEmpresaNotaScriptEntregaBaixada(List<SC_NotaEntregaBaixada> listaSC_NotaEntregaBaixada, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Duplicate entries in listaEmpresaValida do not duplicate rows, because each row
                // is tested once for membership.
                listaSC_NotaEntregaBaixada = listaSC_NotaEntregaBaixada.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaSC_NotaEntregaBaixada;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<SC_NotaMontagemRota> filtrarEmpresaNotaScriptMontagemRota(List<SC_NotaMontagemRota> listaSC_NotaMontagemRota, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Example: valid companies {2, 5} applied to route rows from companies 2, 2, 4 and
                // 5 keep three rows, both 2s and the 5.
                listaSC_NotaMontagemRota = listaSC_NotaMontagemRota.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaSC_NotaMontagemRota;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<SC_NotaMonitora> filtrarEmpresaNotaScriptMonitora(List<SC_NotaMonitora> listaSC_NotaMonitora, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // IDEMP on SC_NotaMonitora is compared by value with BD_Empresa.IDEMP, so both
                // must use the same company ids.
                listaSC_NotaMonitora = listaSC_NotaMonitora.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaSC_NotaMonitora;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<SC_NotaPesq> filtrarEmpresaNotaScriptPesq(List<SC_NotaPesq> listaSC_NotaPesq, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Shared by every SC_NotaPesq search above except the three unfiltered ones: the
                // single-row id lookup, the id-list lookup and the paperless-print list.
                listaSC_NotaPesq = listaSC_NotaPesq.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaSC_NotaPesq;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<SC_Nota> filtrarEmpresaNotaScript(List<SC_Nota> listaSC_Nota, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Used by every SC_Nota script query that takes listaEmpresaValida.
                listaSC_Nota = listaSC_Nota.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_Nota;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<SC_NotaGerarCTRC> filtrarEmpresaNotaScriptGerarCTRC(List<SC_NotaGerarCTRC> listaSC_Nota, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // The parameter keeps the name listaSC_Nota although it holds SC_NotaGerarCTRC
                // rows; it serves both NaoTemCTRCEmitido queries.
                listaSC_Nota = listaSC_Nota.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_Nota;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        private List<BD_Nota> filtrarEmpresaNota(List<BD_Nota> listaBD_Nota, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Used only by getNotaByNaoTemCTRCEmitido; it filters full BD_Nota entities rather
                // than script rows.
                listaBD_Nota = listaBD_Nota.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaBD_Nota;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        } 
        private List<SC_MovTemposPerformance> filtrarEmpresaMovTemposScriptPerformance(List<SC_MovTemposPerformance> listaPerformance, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Used only by getMovTemposScriptPerformanceByPeriodoSaidaIdTra.
                listaPerformance = listaPerformance.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaPerformance;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //update
        public void updateNotaVolumesByIdNota(int volumes, int idNota)
        {
            // Argument order differs from the other updates: volumes comes before idNota, both
            // here and in the DAO call.
            try
            {
                dAOFaturamento.updateNotaVolumesByIdNota(volumes, idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// One of the few updates that wraps failures in a new Exception with a fixed message
        /// prefix and the original as InnerException, instead of using Excecao.lancarExcecao.
        /// </summary>
        public void setNotaUpdateInfoEntrega(int idNota, string infoEntrega)
        {
            try
            {
                dAOFaturamento.setNotaUpdateInfoEntrega(idNota, infoEntrega);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar nota infoEntrega (ServicoFaturamento): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Calls the DAO's setNotaUpdateCodStatus. updateNotaCodStatusMovByIdNota below calls a
        /// different DAO update; which column each one writes is decided in the DAO.
        /// </summary>
        public void setNotaUpdateCodStatus(int idNota, string codStatus)
        {
            try
            {
                dAOFaturamento.setNotaUpdateCodStatus(idNota, codStatus);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Takes idNota first and the status-movement code second, forwarding both unchanged.
        /// </summary>
        public void updateNotaCodStatusMovByIdNota(int idNota, string codStatusMov)
        {
            try
            {
                dAOFaturamento.updateNotaCodStatusMovByIdNota(idNota, codStatusMov);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The decimal is forwarded unchanged; this layer does no rounding or sign check.
        /// </summary>
        public void updateNotaValorAFaturar(int idNota, decimal valorAFaturar)
        {
            try
            {
                dAOFaturamento.updateNotaValorAFaturar(idNota, valorAFaturar);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// serie is a string, written through the DAO as given.
        /// </summary>
        public void updateNotaSerieByIdNota(int idNota, string serie)
        {
            try
            {
                dAOFaturamento.updateNotaSerieByIdNota(idNota, serie);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Nullable date: a null argument is forwarded as null, and what that does to the stored
        /// value is up to the DAO.
        /// </summary>
        public void updateNotaDataCancelByIdNota(int idNota, DateTime? dataCancelamento)
        {
            try
            {
                dAOFaturamento.updateNotaDataCancelByIdNota(idNota, dataCancelamento);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sends the new departure date and the avulso flag in one DAO call, so both are handled by
        /// the same query rather than by two separate updates.
        /// </summary>
        public void updateNotaReentregaByIdNota(int idNota, DateTime dataSaida, bool isRomaneioAvulso)
        {
            try
            {
                dAOFaturamento.updateNotaReentregaByIdNota(idNota, dataSaida, isRomaneioAvulso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Keyed by the destination movement id, not by a nota id; the DAO decides which origin
        /// pedidos to cancel. It does not touch the items, which have their own update,
        /// updateNotaItemCancelarPedidosOrigem.
        /// </summary>
        public void updateNotaCancelarPedidosOrigem(int idMovDestino)
        {
            try
            {
                dAOFaturamento.updateNotaCancelarPedidosOrigem(idMovDestino);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same destination-movement key for cancelling origin notas. The item-level counterpart is
        /// updateNotaItemCancelarNotasOrigem, which this method does not call.
        /// </summary>
        public void updateNotaCancelarNotasOrigem(int idMovDestino)
        {
            try
            {
                dAOFaturamento.updateNotaCancelarNotasOrigem(idMovDestino);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// idTra is a non-nullable int here, so this update cannot pass null, unlike
        /// updateNotaIdCarroByIdNota.
        /// </summary>
        public void updateNotaIdTraByIdNota(int idNota, int idTra)
        {
            try
            {
                dAOFaturamento.updateNotaIdTraByIdNota(idNota, idTra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Spelled updateNotaIdCongPagByIdNota both here and in the DAO; it forwards idCondPag.
        /// </summary>
        public void updateNotaIdCongPagByIdNota(int idNota, int idCondPag)
        {
            try
            {
                dAOFaturamento.updateNotaIdCongPagByIdNota(idNota, idCondPag);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Non-nullable date, so callers must always supply an emission date.
        /// </summary>
        public void updateNotaDataEmissaoByIdNota(int idNota, DateTime dataEmissao)
        {
            try
            {
                dAOFaturamento.updateNotaDataEmissaoByIdNota(idNota, dataEmissao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Non-nullable departure date. The movement-times row has its own departure-date update
        /// further down.
        /// </summary>
        public void updateNotaDataSaidaByIdNota(int idNota, DateTime dataSaida)
        {
            try
            {
                dAOFaturamento.updateNotaDataSaidaByIdNota(idNota, dataSaida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes the avulso flag alone, without a departure date, unlike
        /// updateNotaReentregaByIdNota.
        /// </summary>
        public void updateNotaIsRomaneioAvulsoByIdNota(int idNota, bool isRomaneioAvulso)
        {
            try
            {
                dAOFaturamento.updateNotaIsRomaneioAvulsoByIdNota(idNota, isRomaneioAvulso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Boolean flag forwarded unchanged; scalarNotaIsRomaneioImpressoByIdNota returns this
        /// flag's column as a nullable bool.
        /// </summary>
        public void updateNotaIsRomaneioImpressoByIdNota(int idNota, bool isRomaneioImpresso)
        {
            try
            {
                dAOFaturamento.updateNotaIsRomaneioImpressoByIdNota(idNota, isRomaneioImpresso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Expedition-finished flag, forwarded unchanged.
        /// </summary>
        public void updateNotaIsFinalizadoExpedicaoByIdNota(int idNota, bool isFinalizadoExpedicao)
        {
            try
            {
                dAOFaturamento.updateNotaIsFinalizadoExpedicaoByIdNota(idNota, isFinalizadoExpedicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Non-nullable Sefaz date, forwarded unchanged.
        /// </summary>
        public void updateNotaDataSefazByIdNota(int idNota, DateTime dataSefaz)
        {
            try
            {
                dAOFaturamento.updateNotaDataSefazByIdNota(idNota, dataSefaz);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Nullable delivery date, forwarded as given, null included.
        /// </summary>
        public void updateNotaDataEntregaRealByIdNota(int idNota, DateTime? dataEntregaReal)
        {
            try
            {
                dAOFaturamento.updateNotaDataEntregaRealByIdNota(idNota, dataEntregaReal);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The value arrives as codigoVerificacao and goes to the DAO's CodigoPBH update.
        /// </summary>
        public void updateNotaCodigoPBHByIdNota(int idNota, string codigoVerificacao)
        {
            try
            {
                dAOFaturamento.updateNotaCodigoPBHByIdNota(idNota, codigoVerificacao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// numeroNota is a string, so any formatting applied by the caller is passed on as given.
        /// </summary>
        public void updateNotaNumeroNotaByIdNota(int idNota, string numeroNota)
        {
            try
            {
                dAOFaturamento.updateNotaNumeroNotaByIdNota(idNota, numeroNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// DP-generated flag, forwarded unchanged.
        /// </summary>
        public void updateNotaIsDPGeradaByIdNota(int idNota, bool isDPGerada)
        {
            try
            {
                dAOFaturamento.updateNotaIsDPGeradaByIdNota(idNota, isDPGerada);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Printed flag, forwarded unchanged.
        /// </summary>
        public void updateNotaIsNotaImpressaByIdNota(int idNota, bool isNotaImpressa)
        {
            try
            {
                dAOFaturamento.updateNotaIsNotaImpressaByIdNota(idNota, isNotaImpressa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Exported flag, forwarded unchanged.
        /// </summary>
        public void updateNotaIsExportadoByIdNota(int idNota, bool isExportado)
        {
            try
            {
                dAOFaturamento.updateNotaIsExportadoByIdNota(idNota, isExportado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// E-mail-sent flag, forwarded unchanged.
        /// </summary>
        public void updateNotaIsEmailEnviadoByIdNota(int idNota, bool isEmailEnviado)
        {
            try
            {
                dAOFaturamento.updateNotaIsEmailEnviadoByIdNota(idNota, isEmailEnviado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// idCarro is nullable and null is forwarded as is.
        /// </summary>
        public void updateNotaIdCarroByIdNota(int idNota, int? idCarro)
        {
            try
            {
                dAOFaturamento.updateNotaIdCarroByIdNota(idNota, idCarro);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Nullable forecast delivery date, forwarded as given.
        /// </summary>
        public void updateNotaDataPrevEntregaByIdNota(int idNota, DateTime? dataPrevEntrega)
        {
            try
            {
                dAOFaturamento.updateNotaDataPrevEntregaByIdNota(idNota, dataPrevEntrega);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Transmission status id, with no check here against getNotaStatusTransmissaoByTodos.
        /// </summary>
        public void updateNotaIdStatusTransmissaoByIdNota(int idNota, int idStatusTransmissao)
        {
            try
            {
                dAOFaturamento.updateNotaIdStatusTransmissaoByIdNota(idNota, idStatusTransmissao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// RPS number as a string, forwarded unchanged.
        /// </summary>
        public void updateNotaNumeroRpsNfseByIdNota(int idNota, string numeroRpsNfse)
        {
            try
            {
                dAOFaturamento.updateNotaNumeroRpsNfseByIdNota(idNota, numeroRpsNfse);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes the access key given by the caller. Generating a new key is the separate job of
        /// scalarChaveAcessoGerarNova.
        /// </summary>
        public void updateNotaChaveAcessoByIdNota(int idNota, string chaveAcesso)
        {
            try
            {
                dAOFaturamento.updateNotaChaveAcessoByIdNota(idNota, chaveAcesso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //insert
        public void insertNota(int idEmp, int idNota, int? idCliente, string numeroNota, string serie,
                                string codFormaFiscal, string codStatusMov, DateTime? dataCriacao, DateTime? dataEmissao,
                                DateTime? dataSaida, DateTime? dataEntregaReal, DateTime? dataPrevEntrega, DateTime? dataSefaz,
                                DateTime? dataCancelamento, decimal? valorBruto, decimal? valorLiquido, decimal? valorFinanceiro,
                                decimal? valorAFaturar, decimal? pesoBruto, decimal? pesoLiquido, string ordemCompra,
                                string pedidoFeitoPor, string infoEntrega, string codUsuario, int? volume, int? idNat, int idTipoMov,
                                int? idTra, int? idCarro, int? idVen, int? idCondPag, int? idStatusSuframa, string textoSuframa,
                                bool? temIncentivoPis, bool? temIncentivoCofins, bool? temIncentivoIpi, bool? temIncentivoIcms,
                                bool? isBalcao, bool? isFreteFob, string chaveAcesso, string codigoPBH, int? idCfopTrib,
                                int? idTraRedespacho, bool isEmailEnviado, bool isExportado, bool isNotaImpressa, bool isRomaneioAvulso,
                                bool isRomaneioImpresso, string tribAproxFonte, decimal tribAproxValorEstadual, decimal tribaProxValorFederal,
                                decimal tribAproxValorMunicipal, string tribaProxVersao, bool isFinalizadoExpedicao, bool isDPGerada,
                                string dispositivoLegal, bool? isIPIBalcaoSuspenso)
        {
            // Passes every argument to DAOFaturamento.insertNota in declaration order and returns
            // nothing. The nota id is supplied by the caller as idNota instead of being generated
            // here. Many neighbouring parameters share a type (int?, decimal?, bool?), so a
            // swapped pair still compiles; keep both lists aligned when the signature changes.
            try
            {
                dAOFaturamento.insertNota(idEmp, idNota, idCliente, numeroNota, serie, codFormaFiscal, codStatusMov, dataCriacao,
                                            dataEmissao, dataSaida, dataEntregaReal, dataPrevEntrega, dataSefaz, dataCancelamento,
                                            valorBruto, valorLiquido, valorFinanceiro, valorAFaturar, pesoBruto, pesoLiquido,
                                            ordemCompra, pedidoFeitoPor, infoEntrega, codUsuario, volume, idNat, idTipoMov,
                                            idTra, idCarro, idVen, idCondPag, idStatusSuframa, textoSuframa, temIncentivoPis,
                                            temIncentivoCofins, temIncentivoIpi, temIncentivoIcms, isBalcao, isFreteFob, chaveAcesso,
                                            codigoPBH, idCfopTrib, idTraRedespacho, isEmailEnviado, isExportado, isNotaImpressa,
                                            isRomaneioAvulso, isRomaneioImpresso, tribAproxFonte, tribAproxValorEstadual, tribaProxValorFederal,
                                            tribAproxValorMunicipal, tribaProxVersao, isFinalizadoExpedicao, isDPGerada,
                                            dispositivoLegal, isIPIBalcaoSuspenso);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //scalar
        public string scalarNotaStatusByIdNota(int idNota)
        {
            try
            {
                // Scalar reads return the single value the DAO gives. The nullable return types
                // let a missing nota or a null column come back as null, so callers must handle
                // that.
                return dAOFaturamento.scalarNotaStatusByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public string scalarNotaCodigoPBHByIdNota(int idNota)
        {
            try
            {
                // Reads the PBH code as a string, possibly null.
                return dAOFaturamento.scalarNotaCodigoPBHByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public DateTime? scalarNotaDataSaidaByIdNota(int idNota)
        {
            try
            {
                // Nullable departure date, returned as the DAO reports it.
                return dAOFaturamento.scalarNotaDataSaidaByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public DateTime? scalarNotaDataPrevEntregaByIdNota(int idNota)
        {
            try
            {
                // Nullable forecast delivery date, returned unchanged.
                return dAOFaturamento.scalarNotaDataPrevEntregaByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public DateTime? scalarNotaDataEmissaoByIdNota(int idNota)
        {
            try
            {
                // Nullable emission date, returned unchanged.
                return dAOFaturamento.scalarNotaDataEmissaoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public bool? scalarNotaIsDPGeradaByIdNota(int idNota)
        {
            try
            {
                // bool? so an unknown nota or a null column is distinguishable from false.
                return dAOFaturamento.scalarNotaIsDPGeradaByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public bool? scalarNotaIsRomaneioImpressoByIdNota(int idNota)
        {
            try
            {
                // bool? for the printed-romaneio flag, with the same null case.
                return dAOFaturamento.scalarNotaIsRomaneioImpressoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public string scalarNotaNumeroByIdNota(int idNota)
        {
            try
            {
                // Note number as a string.
                return dAOFaturamento.scalarNotaNumeroByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public string scalarNotaNumeroRpsByIdNota(int idNota)
        {
            try
            {
                // RPS number as a string.
                return dAOFaturamento.scalarNotaNumeroRpsByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public int? scalarNotaIdEmpByIdNota(int idNota)
        {
            try
            {
                // int? company id, useful for checking a nota against listaEmpresaValida when only
                // its id is known.
                return dAOFaturamento.scalarNotaIdEmpByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public int? scalarNotaIdStatusTransmissaoByIdNota(int idNota)
        {
            try
            {
                // int? transmission status.
                return dAOFaturamento.scalarNotaIdStatusTransmissaoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public string scalarNotaChaveAcessoByIdNota(int idNota)
        {
            try
            {
                // Stored access key as a string.
                return dAOFaturamento.scalarNotaChaveAcessoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public int? scalarNotaIdTraByIdNota(int idNota)
        {
            try
            {
                // int? carrier id.
                return dAOFaturamento.scalarNotaIdTraByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public int? scalarNotaIdCarroByIdNota(int idNota)
        {
            try
            {
                // int? vehicle id.
                return dAOFaturamento.scalarNotaIdCarroByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public int scalarNotaCountByColetaPendente(DateTime dataSaidaFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Converts listaEmpresaValida to ids and lets the DAO count within them, so the
                // count is computed by the query rather than by filtering rows here.
                List<int> listaIdEmp = listaEmpresaValida.Select(emp => emp.IDEMP).ToList();
                return dAOFaturamento.scalarNotaCountByColetaPendente(dataSaidaFim, listaIdEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public DateTime? scalarNotaMaxSaidaByColetaPendente(DateTime dataSaidaFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Same id-list pattern for the Max query; the nullable DateTime lets the DAO
                // report that nothing was found.
                List<int> listaIdEmp = listaEmpresaValida.Select(emp => emp.IDEMP).ToList();
                return dAOFaturamento.scalarNotaMaxSaidaByColetaPendente(dataSaidaFim, listaIdEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region NOTAITEM
        /// <summary>
        /// Looks up one item by its composite key: nota id plus item sequence.
        /// </summary>
        public BD_NotaItem getNotaItemByIdNotaIdSeq(int idNota, int idSeqItem)
        {
            try
            {
                return dAOFaturamento.getNotaItemByIdNotaIdSeq(idNota, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The public name lacks Novo, but the call goes to the DAO's getNotaItemByIdNotaNovo, the
        /// same query getNotaItemRelByIdNota iterates.
        /// </summary>
        public List<BD_NotaItem> getNotaItemByIdNota(int idNota)
        {
            try
            {
                return dAOFaturamento.getNotaItemByIdNotaNovo(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// For every item of the nota it builds an RL_NotaItem and fills produto, edicao and
        /// status-produto-item with one DAO call each, subject to listaTabelas (null means all). A
        /// nota with 10 items and listaTabelas null costs 1 + 30 queries. Every item is added even
        /// when a lookup returns null, so the result has one entry per item the DAO returned.
        /// </summary>
        public List<RL_NotaItem> getNotaItemRelByIdNota(int idNota, List<RL_NotaItem.TABELAS> listaTabelas)
        {
            try
            {
                DAO.DAOProducao dAOProducao = new DAO.DAOProducao();
                DAO.DAOComercial dAOComercial = new DAO.DAOComercial();

                List<RL_NotaItem> lista = new List<RL_NotaItem>();
                foreach (BD_NotaItem bD_NotaItem in dAOFaturamento.getNotaItemByIdNotaNovo(idNota))
                {
                    RL_NotaItem rL_NotaItem = new RL_NotaItem();
                    rL_NotaItem.BD_NotaItem = bD_NotaItem;
                    //produto
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_NotaItem.TABELAS.BD_Produto)))
                    {
                        // IDPROD, IDEDICAO and CODSTATUSPROD are used without checks, unlike the
                        // guarded nullable keys in preencheNotaRel.
                        rL_NotaItem.BD_Produto = dAOProducao.getProdutoByIdProd(rL_NotaItem.BD_NotaItem.IDPROD);
                    }
                    //edicao
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_NotaItem.TABELAS.BD_Edicao)))
                    {
                        rL_NotaItem.BD_Edicao = dAOComercial.getEdicaoByIdEdicao(rL_NotaItem.BD_NotaItem.IDEDICAO);
                    }
                    //status produto item
                    if ((listaTabelas == null) || (listaTabelas.Contains(RL_NotaItem.TABELAS.BD_StatusProdItem)))
                    {
                        rL_NotaItem.BD_StatusProdItem = dAOProducao.getStatusProdItemByCodStatus(rL_NotaItem.BD_NotaItem.CODSTATUSPROD);
                    }
                    lista.Add(rL_NotaItem);
                }

                return lista;
            }
            catch (Exception ex)
            {
                // Wraps failures with a fixed message prefix and keeps the original as
                // InnerException.
                throw new Exception("- erro ao obter relnotaitem por idNota (ServicoFaturamento): " + ex.Message, ex);
            }
        }
        public List<SC_NotaItem> getNotaItemScriptByIdNota(int idNota)
        {
            try
            {
                // Item script rows for a nota, returned without company filtering.
                return dAOFaturamento.getNotaItemScriptByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaItem> getNotaItemScriptByListaNotaProdEdicao(List<int> listaIdNota, int idProd, int idEdicao)
        {
            try
            {
                // Matches items by a list of nota ids plus one product and one edition, with no
                // company filter.
                return dAOFaturamento.getNotaItemScriptByListaNotaProdEdicao(listaIdNota, idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaItem> getNotaItemScriptByIdClienteVendaValida(int idCliente, DateTime dataInicio, DateTime dataFim, List<BD_Empresa> listaEmpresasValidas)
        {
            try
            {
                // Valid sales items of a client in a date range, narrowed to listaEmpresasValidas
                // by filtrarEmpresaNotaItemScript.
                List<SC_NotaItem> temp = dAOFaturamento.getNotaItemScriptByIdClienteVendaValida(idCliente, dataInicio, dataFim);
                temp = filtrarEmpresaNotaItemScript(temp, listaEmpresasValidas);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// No company list here: idEmpEmitente and idEmpDestinatario already name the companies and
        /// go to the DAO with the optional date bounds, where null is forwarded unchanged.
        /// </summary>
        public List<SC_NotaItem> getNotaItemScriptByPendentesFaturaFranquia(int idEmpEmitente, int idEmpDestinatario, int idTra, DateTime? dataInicio, DateTime? dataFim, bool isRevenda)
        {
            try
            {
                return dAOFaturamento.getNotaItemScriptByPendentesFaturaFranquia(idEmpEmitente, idEmpDestinatario, idTra, dataInicio, dataFim, isRevenda);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaItem> getNotaItemScriptByIdNat(int idNat)
        {
            try
            {
                return dAOFaturamento.getNotaItemScriptByIdNat(idNat);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The company ids are passed to the DAO. isBalcao is an int here, not a bool, and is
        /// forwarded unchanged.
        /// </summary>
        public List<SC_NotaItemMontagemRota> getNotaItemScriptMontagemRotaByIdCarro(DateTime dataSaida, int idCarro, int isBalcao, List<BD_Empresa> listaEmpresasValidas)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresasValidas.Select(row => row.IDEMP).ToList();
                return dAOFaturamento.getNotaItemScriptMontagemRotaByIdCarro(dataSaida, idCarro, isBalcao, listaIdEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaItemRomaneio> getNotaItemScriptRomaneioByIdNota(int idNota)
        {
            try
            {
                // Romaneio item rows for a nota, returned unchanged.
                return dAOFaturamento.getNotaItemScriptRomaneioByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaItemNotaEmitida> getNotaItemScriptNotaEmitidaByPeriodoEmissao(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, List<BD_Empresa> listaEmpresasValidas)
        {
            try
            {
                // Returns the filtered list directly instead of reassigning temp, with the same
                // result as the other fetch-then-filter methods.
                List<SC_NotaItemNotaEmitida> temp = dAOFaturamento.getNotaItemScriptNotaEmitidaByPeriodoEmissao(dataEmissaoInicio, dataEmissaoFim);
                return filtrarEmpresaNotaItemScriptNotaEmitida(temp, listaEmpresasValidas);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public SC_NotaItemNotaEmitida getNotaItemScriptNotaEmitidaByIdNotaIdSeqItem(int idNota, int idSeqItem)
        {
            try
            {                
                // Single emitted-item row by nota id and item sequence, with no company check.
                return dAOFaturamento.getNotaItemScriptNotaEmitidaByIdNotaIdSeqItem(idNota, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_NotaItemGeradorFatura> getNotaItemScriptGeradorFatura(int idEmp, DateTime dataEmissaoInicio, DateTime dataEmissaoFim, bool isRevenda)
        {
            try
            {
                // One company and an emission range, plus the resale flag, all forwarded to the
                // DAO.
                return dAOFaturamento.getNotaItemScriptGeradorFatura(idEmp, dataEmissaoInicio, dataEmissaoFim, isRevenda);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Used by getNotaItemScriptByIdClienteVendaValida; same IDEMP membership test as the nota
        /// helpers.
        /// </summary>
        private List<SC_NotaItem> filtrarEmpresaNotaItemScript(List<SC_NotaItem> listaSC_NotaItem, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_NotaItem = listaSC_NotaItem.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaSC_NotaItem;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Used by getNotaItemScriptNotaEmitidaByPeriodoEmissao; the emitted-item rows carry their
        /// own IDEMP.
        /// </summary>
        private List<SC_NotaItemNotaEmitida> filtrarEmpresaNotaItemScriptNotaEmitida(List<SC_NotaItemNotaEmitida> listaSC_NotaItemNotaEmitida, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_NotaItemNotaEmitida = listaSC_NotaItemNotaEmitida.FindAll(row => listaIdEmp.Contains(row.IDEMP));
                return listaSC_NotaItemNotaEmitida;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //insert
        public void insertNotaItem(int idEmp, int idNota, int idSeqItem, int idProd, int idEdicao,
                            int? volume, decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade, decimal? quantidadeAFaturar,
                            decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int? idNat,
                            int? idPisAliq, int? idPisBase, decimal? basePis, decimal? aliqPis, decimal? valorPis,
                            int? idCofinsAliq, int? idCofinsBase, decimal? baseCofins, decimal? aliqCofins, decimal? valorCofins,
                            int? idIpiAliq, int? idIpiBase, decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string CodEnquadramentoIpi,
                            int? idIcmsAliq, int? idIcmsBase, decimal? baseIcms, decimal? aliqIcms, decimal? valorIcms,
                            decimal? reducaoBaseICMS,
                            int? idIssAliq, int? idIssBase, decimal? baseIss, decimal? aliqIss, decimal? valorIss,
                            decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf,
                            int? idIrrfAliq, int? idIrrfBase, decimal? baseIrrf, decimal? aliqIrrf, decimal? valorIrrf,
                            decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf,
                            decimal? aliqCsllrf, decimal? valorCsllrf, int? modBaseST, decimal? aliqMVAST,
                            decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet, decimal? valorICMSSTRet,
                            decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet,
                            decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet, decimal? valorICMSEfet,
                            decimal? valorIcmsFrete, decimal? valorPisFrete, decimal? valorCofinsFrete, decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino,
                            decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp, decimal? valorFcp,
                            string cfop, string cst, decimal valorBruto, decimal valorFinanceiro, decimal valorLiquido)
        {
            // Full overload: reducaoBaseICMS comes from the caller as decimal? and is forwarded
            // with every other argument in declaration order.
            try
            {
                dAOFaturamento.insertNotaItem(idEmp, idNota, idSeqItem, idProd, idEdicao, volume, precoUnitarioInicial, precoUnitario,
                                                quantidade, quantidadeAFaturar, valorDesconto, valorFrete, valorCliche, idNat,
                                                idPisAliq, idPisBase, basePis, aliqPis, valorPis, idCofinsAliq, idCofinsBase, baseCofins,
                                                aliqCofins, valorCofins, idIpiAliq, idIpiBase, baseIpi, aliqIpi, valorIpi, cstIpi, CodEnquadramentoIpi,
                                                idIcmsAliq, idIcmsBase, baseIcms, aliqIcms, valorIcms, reducaoBaseICMS, idIssAliq, idIssBase, baseIss, aliqIss,
                                                valorIss, baseIssrf, aliqIssrf, valorIssrf, idIrrfAliq, idIrrfBase, baseIrrf, aliqIrrf, valorIrrf,
                                                aliqPisrf, valorPisrf, aliqCofinsrf, valorCofinsrf, aliqCsllrf, valorCsllrf, modBaseST, aliqMVAST,
                                                baseICMSST, aliqICMSST, valorICMSST, aliqST, baseICMSSTRet, valorICMSSTRet, baseFCPSTRet,
                                                aliqFCPSTRet, valorFCPSTRet, aliqRedBaseICMSEfet, baseICMSEfet, aliqICMSEfet, valorICMSEfet, valorIcmsFrete,
                                                valorPisFrete, valorCofinsFrete, aliqInternaIcmsDestino, aliqPartIcmsDestino, valorPartIcmsOrigem, valorPartIcmsDestino,
                                                aliqFcp, valorFcp, cfop, cst, valorBruto, valorFinanceiro, valorLiquido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Overload without reducaoBaseICMS. The parameter list is otherwise identical, and
        /// overload resolution picks this one when that argument is absent.
        /// </summary>
        public void insertNotaItem(int idEmp, int idNota, int idSeqItem, int idProd, int idEdicao,
                            int? volume, decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade, decimal? quantidadeAFaturar,
                            decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int? idNat,
                            int? idPisAliq, int? idPisBase, decimal? basePis, decimal? aliqPis, decimal? valorPis,
                            int? idCofinsAliq, int? idCofinsBase, decimal? baseCofins, decimal? aliqCofins, decimal? valorCofins,
                            int? idIpiAliq, int? idIpiBase, decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string CodEnquadramentoIpi,
                            int? idIcmsAliq, int? idIcmsBase, decimal? baseIcms, decimal? aliqIcms, decimal? valorIcms,
                            int? idIssAliq, int? idIssBase, decimal? baseIss, decimal? aliqIss, decimal? valorIss,
                            decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf,
                            int? idIrrfAliq, int? idIrrfBase, decimal? baseIrrf, decimal? aliqIrrf, decimal? valorIrrf,
                            decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf,
                            decimal? aliqCsllrf, decimal? valorCsllrf, int? modBaseST, decimal? aliqMVAST,
                            decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet, decimal? valorICMSSTRet,
                            decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet,
                            decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet, decimal? valorICMSEfet,
                            decimal? valorIcmsFrete, decimal? valorPisFrete, decimal? valorCofinsFrete, decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino,
                            decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp, decimal? valorFcp,
                            string cfop, string cst, decimal valorBruto, decimal valorFinanceiro, decimal valorLiquido)
        {
            try
            {
                // Supplies 0 for the ICMS base reduction, so items inserted through this overload
                // send 0 rather than null for that column.
                decimal reducaoBaseICMS = 0;
                dAOFaturamento.insertNotaItem(idEmp, idNota, idSeqItem, idProd, idEdicao, volume, precoUnitarioInicial, precoUnitario,
                                                quantidade, quantidadeAFaturar, valorDesconto, valorFrete, valorCliche, idNat,
                                                idPisAliq, idPisBase, basePis, aliqPis, valorPis, idCofinsAliq, idCofinsBase, baseCofins,
                                                aliqCofins, valorCofins, idIpiAliq, idIpiBase, baseIpi, aliqIpi, valorIpi, cstIpi, CodEnquadramentoIpi,
                                                idIcmsAliq, idIcmsBase, baseIcms, aliqIcms, valorIcms, reducaoBaseICMS, idIssAliq, idIssBase, baseIss, aliqIss,
                                                valorIss, baseIssrf, aliqIssrf, valorIssrf, idIrrfAliq, idIrrfBase, baseIrrf, aliqIrrf, valorIrrf,
                                                aliqPisrf, valorPisrf, aliqCofinsrf, valorCofinsrf, aliqCsllrf, valorCsllrf, modBaseST, aliqMVAST,
                                                baseICMSST, aliqICMSST, valorICMSST, aliqST, baseICMSSTRet, valorICMSSTRet, baseFCPSTRet,
                                                aliqFCPSTRet, valorFCPSTRet, aliqRedBaseICMSEfet, baseICMSEfet, aliqICMSEfet, valorICMSEfet, valorIcmsFrete,
                                                valorPisFrete, valorCofinsFrete, aliqInternaIcmsDestino, aliqPartIcmsDestino, valorPartIcmsOrigem, valorPartIcmsDestino,
                                                aliqFcp, valorFcp, cfop, cst, valorBruto, valorFinanceiro, valorLiquido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //update
        public void updateNotaItemUpdateQuantAFaturar(int idNota, int idSeqItem, decimal quantidadeAFaturar)
        {
            try
            {
                // Keyed by nota id and item sequence, the same composite key
                // getNotaItemByIdNotaIdSeq uses.
                dAOFaturamento.updateNotaItemUpdateQuantAFaturar(idNota, idSeqItem, quantidadeAFaturar);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateNotaItemCancelarPedidosOrigem(int idMovDestino)
        {
            try
            {
                // Item-level counterpart of updateNotaCancelarPedidosOrigem, keyed by the
                // destination movement id.
                dAOFaturamento.updateNotaItemCancelarPedidosOrigem(idMovDestino);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateNotaItemCancelarNotasOrigem(int idMovDestino)
        {
            try
            {
                // Item-level counterpart of updateNotaCancelarNotasOrigem.
                dAOFaturamento.updateNotaItemCancelarNotasOrigem(idMovDestino);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //scalar
        public decimal? scalarNotaItemSumQuantByIdNota(int idNota)
        {
            try
            {
                // Nullable decimal: the DAO may return null instead of a sum, so callers should
                // not assume 0.
                return dAOFaturamento.scalarNotaItemSumQuantByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public decimal? scalarNotaItemSumQuantAFaturarByIdNota(int idNota)
        {
            try
            {
                // Same nullable sum for the quantity still to invoice.
                return dAOFaturamento.scalarNotaItemSumQuantAFaturarByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region NOTA STATUS TRANSMISSAO
        public BD_NotaStatusTransmissao getNotaStatusTransmissaoByIdStatusTransmissao(int idStatusTransmissao)
        {
            try
            {
                // One status row by id; the ids used by the transmission-status updates and
                // searches refer to these rows.
                return dAOFaturamento.getNotaStatusTransmissaoByIdStatusTransmissao(idStatusTransmissao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<BD_NotaStatusTransmissao> getNotaStatusTransmissaoByTodos()
        {
            try
            {
                // Whole status table, unfiltered.
                return dAOFaturamento.getNotaStatusTransmissaoByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region NOTA DUPLICATA
        public List<BD_NotaDuplicataRelac> getNotaDuplicataRelacByIdNota(int idNota)
        {
            try
            {
                // Nota–duplicata relations can be read from either side: by nota here, by
                // duplicata below.
                return dAOFaturamento.getNotaDuplicataRelacByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<BD_NotaDuplicataRelac> getNotaDuplicataRelacByIdDup(int idDup)
        {
            try
            {
                // Relations of one duplicata, which may link it to several notas.
                return dAOFaturamento.getNotaDuplicataRelacByIdDup(idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //insert
        public void insertNotaDuplicataRelac(int idNota, int idDup)
        {
            try
            {
                // Adds one nota–duplicata link; nothing here checks for an existing identical
                // link.
                dAOFaturamento.insertNotaDuplicataRelac(idNota, idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region MOVTEMPOS - MOVIMETACAO DOS HORARIOS
        public BD_MovTempos getMovTemposByIdNotaNaoReentrega(int idNota)
        {
            try
            {
                // Returns the nota's movement-times row that the DAO treats as not a reentrega.
                // getMovTemposRelByIdNota below loads all of them.
                return dAOFaturamento.getMovTemposByIdNotaNaoReentrega(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<RL_MovTempos> getMovTemposRelByIdNota(int idNota)
        {
            try
            {
                // Loads every movement-times row of the nota, converts each with
                // preencheMovTemposRel and drops null results.
                List<RL_MovTempos> lista = new List<RL_MovTempos>();
                foreach (BD_MovTempos bD_MovTempos in dAOFaturamento.getMovTemposByIdNota(idNota))
                {
                    RL_MovTempos rL_MovTempos = preencheMovTemposRel(bD_MovTempos);
                    if (rL_MovTempos != null)
                    {
                        lista.Add(rL_MovTempos);
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                // Wraps with a fixed message prefix and keeps the original as InnerException.
                throw new Exception("- erro ao preencher rl_movtempos por idNota (ServicoFaturamento): " + ex.Message, ex);
            }
        }
        public List<BD_MovTempos> getMovTemposByRotaAntigaEmAberto(DateTime dataSaidaFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Company ids go to the DAO as a list, and errors go through
                // lancarExcecaoInnerException instead of lancarExcecao.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                return dAOFaturamento.getMovTemposByRotaAntigaEmAberto(dataSaidaFim, listaIdEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Returns null for a null input, which getMovTemposRelByIdNota relies on to skip entries.
        /// Otherwise it attaches the confirmation record matching the pair CONFIRMAENTREGA and
        /// FORMAPG. When none exists, BD_MovTemposConfirma keeps its default.
        /// </summary>
        private RL_MovTempos preencheMovTemposRel(BD_MovTempos bD_MovTempos)
        {
            try
            {
                RL_MovTempos rL_MovTempos = null;
                if (bD_MovTempos != null)
                {
                    rL_MovTempos = new RL_MovTempos();
                    rL_MovTempos.BD_MovTempos = bD_MovTempos;
                    BD_MovTemposConfirma bD_MovTemposConfirma = dAOFaturamento.getMovTemposConfirmaByConfirmaFormaPG(bD_MovTempos.CONFIRMAENTREGA, bD_MovTempos.FORMAPG);
                    if (bD_MovTemposConfirma != null)
                    {
                        rL_MovTempos.BD_MovTemposConfirma = bD_MovTemposConfirma;
                    }
                }

                return rL_MovTempos;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public SC_MovTempos getMovTemposScriptByIdNotaNaoReentrega(int idNota)
        {
            try
            {
                // Script form of the non-reentrega movement-times row; preencheNotaRel uses the
                // same DAO query.
                return dAOFaturamento.getMovTemposScriptByIdNotaNaoReentrega(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public int scalarMovTemposCountByIdTraConfirmaDataSaida(int idTra, int confirmaEntrega, DateTime dataSaida)
        {
            try
            {
                // Counts movement-times rows for a carrier, confirmation value and departure date,
                // all forwarded to the DAO.
                return dAOFaturamento.scalarMovTemposCountByIdTraConfirmaDataSaida(idTra, confirmaEntrega, dataSaida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public int? scalarMovTemposConfirmaByIdMovTempos(int idMovTempos)
        {
            try
            {
                // int? so a missing row or null confirmation can be reported as null.
                return dAOFaturamento.scalarMovTemposConfirmaByIdMovTempos(idMovTempos);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //insert
        public int insertMovTempos(int idNota, DateTime? dataInicio, DateTime? dataCompetencia, DateTime? DataTermino,
                                    string numColeta, DateTime? dataInicioColeta, DateTime? dataTerminoColeta, string nomeColetor,
                                    short confirmaEntrega, bool isAPrazo, DateTime? dataSaida)
        {
            // Returns the int the DAO's insert yields. Arguments are forwarded unchanged, and
            // confirmaEntrega is already a short, so no conversion is needed here.
            try
            {
                return dAOFaturamento.insertMovTempos(idNota, dataInicio, dataCompetencia, DataTermino, numColeta, dataInicioColeta,
                                                        dataTerminoColeta, nomeColetor, confirmaEntrega, isAPrazo, dataSaida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //update
        public void updateMovTemposConfirmaEntregaByIdMov(int idMov, int idConfirmaEntrega)
        {
            // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767; for
            // example 40000 fails before any DAO call, and the error goes out through
            // Excecao.lancarExcecao. The converted value is sent through the DAO's
            // ConfirmaByIdNotaNaoReentrega update with idMov as its first argument.
            try
            {
                short cENTREGA = Convert.ToInt16(idConfirmaEntrega);
                dAOFaturamento.updateMovTemposConfirmaByIdNotaNaoReentrega(idMov, cENTREGA);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateMovTemposDataSaidaByIdNotaNaoReentrega(int idNota, DateTime dataSaida)
        {
            try
            {
                // Moves the departure date of the nota's non-reentrega movement row; the nota's
                // own date has its own update, updateNotaDataSaidaByIdNota.
                dAOFaturamento.updateMovTemposDataSaidaByIdNotaNaoReentrega(idNota, dataSaida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateMovTemposConfirmaByIdNotaNaoReentrega(int idNota, short confirmaEntrega)
        {
            try
            {
                // Confirmation update selected by nota id; the next method selects the row by its
                // movement-times id instead.
                dAOFaturamento.updateMovTemposConfirmaByIdNotaNaoReentrega(idNota, confirmaEntrega);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateMovTemposConfirmaByIdMovTempos(int idMovTempos, short confirmaEntrega)
        {
            try
            {
                // Confirmation update addressed by movement-times id, for when the specific row is
                // known.
                dAOFaturamento.updateMovTemposConfirmaByIdMovTempos(idMovTempos, confirmaEntrega);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateMovTemposDadosColetaByIdMovTempos(int idMovTempos, string codigoColeta, string nomeColetor)
        {
            try
            {
                // Both pickup fields go to the DAO in one call.
                dAOFaturamento.updateMovTemposDadosColetaByIdMovTempos(idMovTempos, codigoColeta, nomeColetor);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateMovTemposIdCarroByIdMovTempos(int idMovTempos, int? idCarro)
        {
            try
            {
                // Nullable vehicle id forwarded as is.
                dAOFaturamento.updateMovTemposIdCarroByIdMovTempos(idMovTempos, idCarro);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateMovTemposFormaPGByIdMovTempos(int idMovTempos, bool formaPG)
        {
            try
            {
                // formaPG is a bool here; preencheMovTemposRel uses the stored value together with
                // CONFIRMAENTREGA to find the confirmation record.
                dAOFaturamento.updateMovTemposFormaPGByIdMovTempos(idMovTempos, formaPG);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updateMovTemposDataCompetenciaByIdMovTempos(int idMovTempos, DateTime? dataCompetencia)
        {
            try
            {
                // Nullable competence date. Errors go through lancarExcecaoInnerException.
                dAOFaturamento.updateMovTemposDataCompetenciaByIdMovTempos(idMovTempos, dataCompetencia);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion
        #region TEMPOS DA NOTA
        /// <summary>
        /// Pairs every BD_Tempos with its type through one getTemposTipoByIdTipo call per row, so n
        /// rows cost n + 1 DAO calls. Each row is added even if its type lookup returns null.
        /// </summary>
        public List<RL_Tempos> getTemposRelByIdMovTempos(int idMovTempos)
        {
            try
            {
                List<RL_Tempos> lista = new List<RL_Tempos>();
                foreach (BD_Tempos bD_Tempos in dAOFaturamento.getTemposByIdMovTempos(idMovTempos))
                {
                    RL_Tempos rL_Tempos = new RL_Tempos();
                    rL_Tempos.BD_Tempos = bD_Tempos;
                    rL_Tempos.BD_TemposTipo = dAOFaturamento.getTemposTipoByIdTipo(bD_Tempos.IDTIPO);
                    lista.Add(rL_Tempos);
                }

                return lista;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher rl_tempos por idMovTempos (ServicoFaturamento): " + ex.Message, ex);
            }
        }
        //insert
        public void insertTempos(int idMovTempos, int tipo, DateTime data, string codUsuario)
        {
            // Gets a number from ServicoGeral.setAutoInc with the key IDMOV and passes it to the
            // DAO as the second argument, between idMovTempos and tipo. setAutoInc runs before the
            // insert, so a failing insert happens after the number was requested. insertDevolucao
            // uses the same IDMOV key.
            try
            {
                ServicoGeral servicoGeral = new ServicoGeral();
                int autoInc = servicoGeral.setAutoInc("IDMOV");

                dAOFaturamento.insertTempos(idMovTempos, autoInc, tipo, data, codUsuario);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }   
        }
        #endregion
        #region CTRC
        /// <summary>
        /// Public entry that delegates to the private ModuloCompras method and wraps any failure
        /// with a fixed message prefix. Errors from the private method have already passed through
        /// lancarExcecao and are wrapped again here.
        /// </summary>
        public List<RL_Ctrc> getCtrcByIdNota(int idNota)
        {
            try
            {
                return getCtrcByIdNota_ModuloCompras(idNota);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter RL_Ctrc por idNota (DAOFaturamento): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// For each CTRC relation of the nota, loads the CTRC and then the client whose id is the
        /// CTRC's IDCLIENTETRA. Every related CTRC must be found: a null BD_Ctrc makes the
        /// IDCLIENTETRA read throw, which aborts the whole list.
        /// </summary>
        private List<RL_Ctrc> getCtrcByIdNota_ModuloCompras(int idNota)
        {
            try
            {
                DAO.DAOComercial dAOComercial = new DAO.DAOComercial();
                List<RL_Ctrc> lista = new List<RL_Ctrc>();
                foreach (BD_CtrcRelac bD_CtrcRelac in dAOFaturamento.getCtrcRelacByIdNota_ModuloCompras(idNota))
                {
                    RL_Ctrc rL_Ctrc = new RL_Ctrc();
                    rL_Ctrc.BD_Ctrc = dAOFaturamento.getCtrcByIdCtrc_ModuloCompras(bD_CtrcRelac.IDCTRC);
                    rL_Ctrc.BD_Cliente = dAOComercial.getClienteByIdCliente(rL_Ctrc.BD_Ctrc.IDCLIENTETRA);
                    lista.Add(rL_Ctrc);
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region RECNUM
        //insert
        public void insertRecNum(string serie, int numero)
        {
            // Adds a serie/numero pair. deleteRecNumBySerieNumero removes an entry by the same
            // pair, and scalarRecNumMinNumeroBySerie reads the lowest numero for a serie.
            try
            {
                dAOFaturamento.insertRecNum(serie, numero);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //delete
        public void deleteRecNumBySerieNumero(string serie, int numero)
        {
            // Deletes by the exact serie/numero pair that insertRecNum wrote.
            try
            {
                dAOFaturamento.deleteRecNumBySerieNumero(serie, numero);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //scalar
        public int? scalarRecNumMinNumeroBySerie(string serie)
        {
            // int? so the DAO can answer null for a serie with no entries.
            try
            {
                return dAOFaturamento.scalarRecNumMinNumeroBySerie(serie);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region CHAVE ACESSO
        //scalar
        public string scalarChaveAcessoGerarNova(int tipo, string numeroNota, string numeroOrigem, int fatDuplo, DateTime dataEmissao, int idEmp)
        {
            // Every input of the key is forwarded to the DAO, which produces the string; nothing
            // is computed here. Errors go through lancarExcecaoInnerException.
            try
            {
                return dAOFaturamento.scalarChaveAcessoGerarNova(tipo, numeroNota, numeroOrigem, fatDuplo, dataEmissao, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion
        #region DEVOLUCAO
        public BD_Devolucao getDevolucaoByIdDev(int idDev)
        {
            try
            {
                // One devolucao by id, unchanged.
                return dAOFaturamento.getDevolucaoByIdDev(idDev);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<BD_Devolucao> getDevolucaoByIdNota(int idNota)
        {
            try
            {
                // All devolucoes of a nota, unfiltered by company.
                return dAOFaturamento.getDevolucaoByIdNota(idNota);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public SC_Devolucao getDevolucaoScriptByIdDev(int idDev)
        {
            try
            {
                // Script row for one devolucao.
                return dAOFaturamento.getDevolucaoScriptByIdDev(idDev);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_Devolucao> getDevolucaoScriptByNaoConfirmadas(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Unconfirmed devolucoes of every company, then narrowed by
                // filtrarEmpresaDevolucaoScript.
                List<SC_Devolucao> temp = dAOFaturamento.getDevolucaoScriptByNaoConfirmadas();
                temp = filtrarEmpresaDevolucaoScript(temp, listaEmpresaValida);
                return temp;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same IDEMP membership filter as the nota helpers, applied to SC_Devolucao rows.
        /// </summary>
        private List<SC_Devolucao> filtrarEmpresaDevolucaoScript(List<SC_Devolucao> listaSC_Devolucao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_Devolucao = listaSC_Devolucao.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_Devolucao;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //insert - retorna o idMov da devolucao
        public int insertDevolucao(int idEmp, int? idNota, int confirmado, string historico, string codUsuario, DateTime data)
        {
            // Obtains idMov from setAutoInc("IDMOV") before inserting, passes it as the DAO's
            // first argument and returns it only after the insert succeeds. On failure nothing is
            // returned, and the number has already been requested.
            try
            {
                ServicoGeral svcGeral = new ServicoGeral();
                int idMov = svcGeral.setAutoInc("IDMOV");

                dAOFaturamento.insertDevolucao(idMov, idEmp, idNota, confirmado, historico, codUsuario, data);
                return idMov;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        //update
        public void updateDevolucaoConfirmadoByIdDevIdEmp(int idDev, int idEmp, byte confirmado)
        {
            try
            {
                // confirmado is a byte here, while insertDevolucao takes it as an int; the update
                // is keyed by both devolucao and company.
                dAOFaturamento.updateDevolucaoConfirmadoByIdDevIdEmp(idDev, idEmp, confirmado);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //scalar
        public byte? scalarDevolucaoConfirmadoByIdDev(int idDev)
        {
            try
            {
                // byte? so an unknown devolucao can come back as null.
                return dAOFaturamento.scalarDevolucaoConfirmadoByIdDev(idDev);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region DEVOLUCAO ITEM
        public List<SC_DevolucaoItem> getDevolucaoItemScriptByIdDev(int idDev)
        {
            try
            {
                // Item script rows of one devolucao.
                return dAOFaturamento.getDevolucaoItemScriptByIdDev(idDev);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        //insert
        public void insertDevolucaoItem(int idEmp, int idDev, int idSeqItem, int idProd, int idEdicao, decimal quantidade)
        {
            try
            {
                // Errors go through lancarExcecaoInnerException, unlike the delete below.
                dAOFaturamento.insertDevolucaoItem(idEmp, idDev, idSeqItem, idProd, idEdicao, quantidade);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        //delete
        public void deleteDevolucaoItemByIdDev(int idEmp, int idDev)
        {
            try
            {
                // Removes the items of one devolucao for one company, in a single DAO call.
                dAOFaturamento.deleteDevolucaoItemByIdDev(idEmp, idDev);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region PORTA C
        public List<SC_PortaC> getPortaC(DateTime dataInicio, DateTime dataFim, int idEmp, bool isContabil)
        {
            try
            {
                // One company and a period, with isContabil forwarded; no company list is
                // involved.
                return dAOFaturamento.getPortaC(dataInicio, dataFim, idEmp, isContabil);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region SEQUENCIAL NOTA
        public List<string> getSequenciaNumeroNota(int ano, int idEmp, string serie)
        {
            try
            {
                // Returns the note numbers as strings for the given year, company and serie,
                // exactly as the DAO lists them.
                return dAOFaturamento.getSequenciaNumeroNota(ano, idEmp, serie);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #region NOTA COLETA
        public List<SC_NotaColeta> getNotaColetaScriptByDataSaida(DateTime dataSaida, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Filters inline instead of through a helper: the same IDEMP membership test,
                // applied after fetching every company's pickups for the departure date.
                List<SC_NotaColeta> lista = dAOFaturamento.getNotaColetaScriptByDataSaida(dataSaida);
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                return lista.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        //............preco produto franquia
        public BD_PrecoProdutoFranquia getPrecoProdutoFranquiaByIdEmpIdProd(int idEmp, int idProd)
        {
            try
            {
                // One franchise price by company and product; a missing pair comes back as the DAO
                // returns it.
                return dAOFaturamento.getPrecoProdutoFranquiaByIdEmpIdProd(idEmp, idProd);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_PrecoProdutoFranquia> getPrecoProdutoFranquiaScriptByIdEmp(int idEmp)
        {
            try
            {
                // Franchise price rows of one company.
                return dAOFaturamento.getPrecoProdutoFranquiaScriptByIdEmp(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_PrecoProdutoFranquiaCompra> getPrecoProdutoFranquiaCompraByIdEmp(int idEmp)
        {
            try
            {
                // Purchase-side franchise price rows of one company.
                return dAOFaturamento.getPrecoProdutoFranquiaCompraByIdEmp(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public void updatePrecoProdutoFranquiaPrecoByIdEmpIdProd(int idEmp, int idProd, decimal precoFranquiaNovo)
        {
            try
            {
                // Updates the price of an existing company/product pair. Creating a pair is the
                // job of insertPrecoProdutoFranquiaPreco, and this method does not fall back to
                // it.
                dAOFaturamento.updatePrecoProdutoFranquiaPrecoByIdEmpIdProd(idEmp, idProd, precoFranquiaNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }
        public void insertPrecoProdutoFranquiaPreco(int idEmp, int idProd, decimal precoFranquiaNovo)
        {
            try
            {
                // Inserts a price for a company/product pair; nothing here checks whether the pair
                // already exists.
                dAOFaturamento.insertPrecoProdutoFranquiaPreco(idEmp, idProd, precoFranquiaNovo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }
    }
}
