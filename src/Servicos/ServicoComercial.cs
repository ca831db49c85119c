/*
 * Order (pedido) service layer: it forwards queries to DAOComercial and keeps only the results
 * whose IDEMP belongs to the caller's list of valid companies. It also builds RL_Pedido
 * aggregates, where preenchePedidoRel loads an order's related records only for the tables named
 * in a TABELAS list. preenchePedidoRel counts the order's "faturar junto" partners, which
 * getPedidoByPedFaturarJunto resolves through shared IDVIN groups. Simple lookups rethrow through
 * Excecao.lancarExcecao. The RL_Pedido builders instead wrap errors in a new Exception whose
 * message starts with a context prefix, so nested calls stack these prefixes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.DAO;
using CamadaDados.Modelos;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        /// <summary>
        /// Status threshold for the faturar junto counts in preenchePedidoRel: a linked order with
        /// IDSTATUSPROD below 3 can count as in production, and one at 3 or above counts as
        /// produced.
        /// </summary>
        private const int ID_STATUS_PROD_PRODUZIDO = 3;
        /// <summary>
        /// Address type id passed when preenchePedidoRel loads the client's address for an order.
        /// </summary>
        private const int ID_TIPO_ENDERECO_PEDIDO = 1;

        /// <summary>
        /// These three DAOs are created once in the constructor and shared by every method;
        /// preenchePedidoRel also creates its own DAOContabil and DAOFinanceiro on each call.
        /// </summary>
        private DAOComercial dAOComercial;
        private DAOProducao dAOProducao;
        private DAOGeral dAOGeral;
        public ServicoComercial()
        {
            dAOComercial = new DAOComercial();
            dAOGeral = new DAOGeral();
            dAOProducao = new DAOProducao();
        }

        /// <summary>
        /// Direct lookup with no company filter; any failure is passed to Excecao.lancarExcecao and
        /// the exception it returns is thrown.
        /// </summary>
        public BD_Pedido getPedidoByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedidoByIdPed(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The parameter is handed to the DAO as is, and the result has no company filter.
        /// </summary>
        public List<BD_Pedido> getPedidoByPedidoOrigem(int idMovDestino)
        {
            try
            {
                return dAOComercial.getPedidoByPedidoOrigem(idMovDestino);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Fetches orders for the product and edition, then keeps only those whose IDEMP is in
        /// listaEmpresaValida.
        /// </summary>
        public List<BD_Pedido> getPedidoByInternaProdEdicao(int idProd, int idEdicao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_Pedido> listaPedido = dAOComercial.getPedidoByInternaProdEdicao(idProd, idEdicao);
                // An empty listaEmpresaValida leaves the list empty, because no IDEMP can match.
                listaPedido = filtraEmpresaPedido(listaPedido, listaEmpresaValida);
                return listaPedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The period, seller and report flags are applied by the DAO query; the company
        /// restriction is applied afterwards in memory.
        /// </summary>
        public List<BD_Pedido> getPedidoByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, int idVen, Boolean isMostraRelVenda, Boolean? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_Pedido> listaBD_Pedido = dAOComercial.getPedidoByPeriodoIdVenMostraRel(dataInicio, dataFim, idVen, isMostraRelVenda, isVendaFranquia);
                listaBD_Pedido = filtraEmpresaPedido(listaBD_Pedido, listaEmpresaValida);
                return listaBD_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }


        /// <summary>
        /// A null listaTabelas loads every related record; otherwise only the listed ones are
        /// loaded. Loads that depend on a nullable key (client, payment condition, status, deadline
        /// type, carrier, seller) are skipped when that key is null, and the matching property
        /// keeps its default. BD_Empresa and BD_TipoMovimento have no such guard.
        /// </summary>
        public RL_Pedido preenchePedidoRel(BD_Pedido bD_Pedido, List<RL_Pedido.TABELAS> listaTabelas)
        {
            try
            {
                DAOContabil dAOContabil = new DAOContabil();
                DAOFinanceiro dAOFinanceiro = new DAOFinanceiro();
                RL_Pedido rL_Pedido = new RL_Pedido();

                rL_Pedido.BD_Pedido = bD_Pedido;
                // Each table check repeats the same rule: null means all tables, otherwise the
                // table must be in the list.
                if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_Empresa))
                {
                    rL_Pedido.BD_Empresa = dAOGeral.getEmpresaByIdEmpBackground(rL_Pedido.BD_Pedido.IDEMP);
                }
                if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_TipoMovimento))
                {
                    rL_Pedido.BD_TipoMovimento = dAOContabil.getTipoMovimentoByIdTipoMov(rL_Pedido.BD_Pedido.IDTIPOMOV);
                }
                // IDCLIENTE is nullable, so the cast to int below is only reached once a value is
                // present.
                if (rL_Pedido.BD_Pedido.IDCLIENTE != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_Cliente))
                    {
                        rL_Pedido.BD_Cliente = dAOComercial.getClienteByIdCliente((int)rL_Pedido.BD_Pedido.IDCLIENTE);
                        // The address is nested under the client, so RL_Endereco is loaded only
                        // when BD_Cliente is also requested and the client was found. Asking for
                        // RL_Endereco alone yields no address.
                        if (rL_Pedido.BD_Cliente != null)
                        {
                            if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.RL_Endereco))
                            {
                                // The address is looked up by the order's client id together with
                                // ID_TIPO_ENDERECO_PEDIDO, not by any address id stored on the
                                // order.
                                rL_Pedido.RL_Endereco = getEnderecoRelByIdClienteIdTipo((int)rL_Pedido.BD_Pedido.IDCLIENTE, ID_TIPO_ENDERECO_PEDIDO);
                            }
                        }
                    }
                }
                if (rL_Pedido.BD_Pedido.IDCONDPAG != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_CondPagamento))
                    {
                        rL_Pedido.BD_CondPagamento = dAOFinanceiro.getCondPagamentoByIdCondPag((int)rL_Pedido.BD_Pedido.IDCONDPAG);
                    }
                }
                if (rL_Pedido.BD_Pedido.IDSTATUSPROD != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_PedStatusProd))
                    {
                        rL_Pedido.BD_PedStatusProd = dAOComercial.getPedStatusProdByIdStatusProd((int)rL_Pedido.BD_Pedido.IDSTATUSPROD);
                    }
                }
                // CODSTATUSMOV is a string key, so an empty or whitespace-only code is treated
                // like a missing key and skips the lookup.
                if (!string.IsNullOrWhiteSpace(rL_Pedido.BD_Pedido.CODSTATUSMOV))
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_StatusMov))
                    {
                        rL_Pedido.BD_StatusMov = dAOComercial.getStatusMovByCodStatusMov(rL_Pedido.BD_Pedido.CODSTATUSMOV);
                    }
                }
                if (rL_Pedido.BD_Pedido.IDTIPOPRAZO != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_TipoPrazoEntrega))
                    {
                        rL_Pedido.BD_TipoPrazoEntrega = dAOComercial.getTipoPrazoEntregaByIdPrazo((int)rL_Pedido.BD_Pedido.IDTIPOPRAZO);
                    }
                }
                if (rL_Pedido.BD_Pedido.IDTRA != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_Transportadora))
                    {
                        rL_Pedido.BD_Transportadora = dAOComercial.getTransportadoraByIdTra((int)rL_Pedido.BD_Pedido.IDTRA);
                    }
                }
                if (rL_Pedido.BD_Pedido.IDVEN != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.BD_Vendedor))
                    {
                        rL_Pedido.BD_Vendedor =  dAOComercial.getVendedorByIdVen((int)rL_Pedido.BD_Pedido.IDVEN);
                    }
                }

                // Computes two counts over the orders billed together with this one. Any error
                // inside is wrapped once here and again by the outer catch, giving messages like
                // "- erro ao preencher relpedido (ServicoComercial): - faturar junto: <original>".
                if (listaTabelas == null || listaTabelas.Contains(RL_Pedido.TABELAS.FATURARJUNTO))
                {
                    try
                    {
                        int vinculadosEmProducao = 0;
                        int vinculadosProduzidos = 0;
                        // The list excludes the current order itself; see
                        // getPedidoByPedFaturarJunto.
                        List<BD_Pedido> listaPedidoVinculadoFaturarJunto = getPedidoByPedFaturarJunto(rL_Pedido.BD_Pedido.IDPED);

                        // Maps each linked order to the number of faturar-hoje rows found for its
                        // IDPED, used below as a sign that the order has already left production.
                        Dictionary<BD_Pedido, int> dicPedido_QtdeSaiuParaOProducao = new Dictionary<BD_Pedido, int>();

                        foreach (BD_Pedido bD_PedidoVinculadoFaturarJunto in listaPedidoVinculadoFaturarJunto)
                        {
                            List<BD_FaturarHoje> listaFaturarHoje = dAOComercial.getFaturarHojeByIdMov(bD_PedidoVinculadoFaturarJunto.IDPED);
                            dicPedido_QtdeSaiuParaOProducao.Add(bD_PedidoVinculadoFaturarJunto, listaFaturarHoje.Count);
                        }

                        // In production means ISBALCAO equals false, status below 3, and no
                        // faturar-hoje rows. Produced means ISBALCAO equals false and either
                        // status 3 or above or at least one row. Example: A (status 2, 0 rows), B
                        // (status 2, 1 row) and C (status 4, 0 rows) give 1 in production and 2
                        // produced. Because the comparisons are lifted on the nullable status, a
                        // null status with 0 rows falls into neither count.
                        vinculadosEmProducao = dicPedido_QtdeSaiuParaOProducao.Where(row => row.Key.ISBALCAO == false && row.Key.IDSTATUSPROD < ID_STATUS_PROD_PRODUZIDO && row.Value == 0).Count();
                        vinculadosProduzidos = dicPedido_QtdeSaiuParaOProducao.Where(row => row.Key.ISBALCAO == false && (row.Key.IDSTATUSPROD >= ID_STATUS_PROD_PRODUZIDO || row.Value > 0)).Count();
                        rL_Pedido.VINCULADOSEMPRODUCAO = vinculadosEmProducao;
                        rL_Pedido.VINCULADOSPRODUZIDOS = vinculadosProduzidos;
                        
                    }
                    catch (Exception e)
                    {
                        throw new Exception("- faturar junto: " + e.Message, e);
                    }
                }

                return rL_Pedido;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher relpedido (ServicoComercial): " + e.Message, e);
            }
        }

        /// <summary>
        /// When the order does not exist, a new empty RL_Pedido is returned instead of null, so
        /// callers receive an object whose BD_Pedido is unset.
        /// </summary>
        public RL_Pedido getPedidoRelByIdPed(int idPed, List<RL_Pedido.TABELAS> listaTabelas)
        {
            try
            {
                RL_Pedido rL_Pedido = new RL_Pedido();
                BD_Pedido bD_Pedido = dAOComercial.getPedidoByIdPed(idPed);
                if (bD_Pedido != null)
                {
                    rL_Pedido = preenchePedidoRel(bD_Pedido, listaTabelas);
                }
                return rL_Pedido;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter relpedido por idPed (ServicoComercial): " + e.Message, e);
            }
        }

        /// <summary>
        /// Works in two steps. The junction rows of idPed give its IDVIN groups; for each group,
        /// every other member's order is loaded with one DAO call each. An order sharing several
        /// groups with idPed is added once per shared group, and an order with no junction rows
        /// yields an empty list.
        /// </summary>
        public List<BD_Pedido> getPedidoByPedFaturarJunto(int idPed)
        {
            try
            {
                List<BD_Pedido> listaPedido = new List<BD_Pedido>();
                List<BD_PedFaturarJunto> listaPedFaturarJunto = dAOComercial.getPedFaturarJuntoByIdPed(idPed);
                foreach (BD_PedFaturarJunto linhaPedFaturarJunto in listaPedFaturarJunto)
                {
                    // Dropping rows whose IDPED equals idPed keeps the order from listing itself
                    // as its own partner.
                    List<BD_PedFaturarJunto> listaPedFaturarJuntoPorIdVin = dAOComercial.getPedFaturarJuntoByIdVin(linhaPedFaturarJunto.IDVIN).Where(row => row.IDPED != idPed).ToList();
                    foreach (BD_PedFaturarJunto linhaPedFaturarJuntoPorIdVin in listaPedFaturarJuntoPorIdVin)
                    {
                        BD_Pedido bD_PedidoPorIdVin = dAOComercial.getPedidoByIdPed(linhaPedFaturarJuntoPorIdVin.IDPED);
                        listaPedido.Add(bD_PedidoPorIdVin);
                    }
                }
                return listaPedido;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter pedidos por FaturarJunto (ServicoComercial): " + e.Message, e);
            }
        }

        /// <summary>
        /// Every order of the client is fully filled before the company filter runs, so related
        /// lookups also happen for orders that are filtered out afterwards.
        /// </summary>
        public List<RL_Pedido> getPedidoValidoRelByIdCliente(int idCliente, List<RL_Pedido.TABELAS> listaTabelas, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<BD_Pedido> listaBD_Pedido = dAOComercial.getPedidoByIdCliente(idCliente);

                List<RL_Pedido> listaRL_Pedido = new List<RL_Pedido>();

                foreach (BD_Pedido bD_Pedido in listaBD_Pedido)
                {
                    listaRL_Pedido.Add(preenchePedidoRel(bD_Pedido, listaTabelas));
                }

                // Filtering uses RL_Pedido.IDEMP; orders from companies outside listaEmpresaValida
                // are removed after filling.
                listaRL_Pedido = filtraEmpresaPedidoRel(listaRL_Pedido, listaEmpresaValida);

                return listaRL_Pedido;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter lista de pedidos por cliente (ServicoComercial): " + e.Message, e);
            }
        }

        /// <summary>
        /// Builds RL_Pedido objects for the orders returned by getPedidoByBalcaoFaturar, with a
        /// fixed table set, then applies the company filter.
        /// </summary>
        public List<RL_Pedido> getPedidoRelByBalcaoFaturar(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<RL_Pedido> listaRL_Pedido = new List<RL_Pedido>();
                List<BD_Pedido> listaBD_Pedido = dAOComercial.getPedidoByBalcaoFaturar();

                // This fixed set leaves out BD_CondPagamento, BD_PedStatusProd and BD_StatusMov,
                // so those properties stay unset on the returned aggregates.
                List<RL_Pedido.TABELAS> tabelas = new List<RL_Pedido.TABELAS>() {
                        RL_Pedido.TABELAS.BD_Cliente,
                        RL_Pedido.TABELAS.BD_Empresa,
                        RL_Pedido.TABELAS.RL_Endereco,
                        RL_Pedido.TABELAS.BD_TipoMovimento,
                        RL_Pedido.TABELAS.BD_TipoPrazoEntrega,
                        RL_Pedido.TABELAS.BD_Transportadora,
                        RL_Pedido.TABELAS.BD_Vendedor,
                        RL_Pedido.TABELAS.FATURARJUNTO,
                    };

                foreach (BD_Pedido bD_Pedido in listaBD_Pedido)
                {
                    RL_Pedido rL_Pedido = preenchePedidoRel(bD_Pedido, tabelas);
                    listaRL_Pedido.Add(rL_Pedido);
                }

                listaRL_Pedido = filtraEmpresaPedidoRel(listaRL_Pedido, listaEmpresaValida);

                return listaRL_Pedido;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter balcao faturar (ServicoFormsPadrao): " + e.Message, e);
            }
        }

        /// <summary>
        /// The script (SC_Pedido) variants follow the same pattern: a DAO query, then in-memory
        /// filtering by the valid companies.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByNumeroPed(string numeroPed, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByNumeroPed(numeroPed);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_Pedido> getPedidoScriptByIdArquivo(int idArquivo, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByIdArquivo(idArquivo);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The single result is wrapped in a list so the shared company filter can be reused. The
        /// method returns null when the order is missing or its company is not in
        /// listaEmpresaValida.
        /// </summary>
        public SC_Pedido getPedidoScriptByIdPed(int idPed, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = new List<SC_Pedido>();
                SC_Pedido sC_Pedido = dAOComercial.getPedidoScriptByIdPed(idPed);

                if (sC_Pedido != null)
                {
                    listaSC_Pedido.Add(sC_Pedido);
                }

                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);

                return listaSC_Pedido.FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Overload without the company filter; it returns the DAO result unchanged.
        /// </summary>
        public SC_Pedido getPedidoScriptByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedidoScriptByIdPed(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The client and report flags go to the DAO query; the company restriction is applied
        /// afterwards.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByIdClienteMostraRel(int idCliente, Boolean isMostraRelVenda, Boolean? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByIdClienteMostraRel(idCliente, isMostraRelVenda, isVendaFranquia);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same as the seller variant below, but without restricting to a seller.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByPeriodoMostraRel(DateTime dataInicio, DateTime dataFim, Boolean isMostraRelVenda, Boolean? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByPeriodoMostraRel(dataInicio, dataFim, isMostraRelVenda, isVendaFranquia);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_Pedido> getPedidoScriptByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, int idVen, Boolean isMostraRelVenda, Boolean? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByPeriodoIdVenMostraRel(dataInicio, dataFim, idVen, isMostraRelVenda, isVendaFranquia);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The period and movement type code go to the DAO; the company filter is applied in
        /// memory.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByPeriodoCodTipoMov(DateTime dataInicio, DateTime dataFim, string codTipoMov, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByPeriodoCodTipoMov(dataInicio, dataFim, codTipoMov);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The isBonificacao flag is passed to the DAO query, not applied in memory.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByPeriodoBonificacao(DateTime dataInicio, DateTime dataFim, Boolean isBonificacao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByPeriodoBonificacao(dataInicio, dataFim, isBonificacao);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The isProducaoInterna flag is passed to the DAO query; companies are filtered
        /// afterwards.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByPeriodoProducaoInt(DateTime dataInicio, DateTime dataFim, Boolean isProducaoInterna, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByPeriodoProducaoInt(dataInicio, dataFim, isProducaoInterna);
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The DAO query takes no parameters, so all its rows are fetched and then narrowed by
        /// company here.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByEntradaProducao(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByEntradaProducao();
                listaSC_Pedido = filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Applies the company filter inline with the same rule as the filtraEmpresa helpers: keep
        /// rows whose IDEMP appears among the valid companies.
        /// </summary>
        public List<SC_PedidoBalcaoAFaturar> getPedidoBalcaoAFaturarScript(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                List<SC_PedidoBalcaoAFaturar> listaResultado = dAOComercial.getPedidoBalcaoAFaturarScript().Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();

                return listaResultado;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Single-order lookup with no company filter, unlike the list variant above.
        /// </summary>
        public SC_PedidoBalcaoAFaturar getPedidoBalcaoAFaturarScriptByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedidoBalcaoAFaturarScriptByIdPed(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Single-order lookup, also with no company filter.
        /// </summary>
        public SC_PedidoPersonalizadoAFaturar getPedidoPersonalizadoAFaturarScriptByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedidoPersonalizadoAFaturarScriptByIdPed(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Inline company filter over the full DAO result, the same rule as in
        /// getPedidoBalcaoAFaturarScript.
        /// </summary>
        public List<SC_PedidoPersonalizadoAFaturar> getPedidoPersonalizadoAFaturarScript(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                List<SC_PedidoPersonalizadoAFaturar> listaResultado = dAOComercial.getPedidoPersonalizadoAFaturarScript().Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();

                return listaResultado;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Background variant of getPedidoScriptByIdClienteMostraRel; it filters by company in the
        /// same way.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByIdClienteMostraRelBackground(int idCliente, Boolean isMostraRelVenda, Boolean? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_Pedido> listaSC_Pedido = dAOComercial.getPedidoScriptByIdClienteMostraRelBackground(idCliente, isMostraRelVenda, isVendaFranquia);
                return filtraEmpresaPedidoScript(listaSC_Pedido, listaEmpresaValida);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }


        /// <summary>
        /// Returns a new list holding the orders whose IDEMP is among the valid companies' IDEMP
        /// values, in the original order. An empty valid list gives an empty result. A null list
        /// makes Select throw, and that error goes through Excecao.lancarExcecao.
        /// </summary>
        private List<BD_Pedido> filtraEmpresaPedido(List<BD_Pedido> listaBD_Pedido, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaBD_Pedido = listaBD_Pedido.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();

                return listaBD_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same rule as filtraEmpresaPedido, applied to SC_Pedido rows.
        /// </summary>
        private List<SC_Pedido> filtraEmpresaPedidoScript(List<SC_Pedido> listaSC_Pedido, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaSC_Pedido = listaSC_Pedido.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();

                return listaSC_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same rule, applied to RL_Pedido.IDEMP of already filled aggregates.
        /// </summary>
        private List<RL_Pedido> filtraEmpresaPedidoRel(List<RL_Pedido> listaRL_Pedido, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();

                listaRL_Pedido = listaRL_Pedido.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();

                return listaRL_Pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns the order's production status as a nullable value, passed through from the DAO.
        /// </summary>
        public int? scalarPedidoStatusProdByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.scalarPedidoStatusProdByIdPed(idPed);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Takes the same period, seller and flag parameters as getPedidoByPeriodoIdVenMostraRel
        /// but has no company list, so the total is not restricted by listaEmpresaValida.
        /// </summary>
        public decimal scalarPedidoValorTotalByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, int idVen, Boolean isMostraRelVenda, Boolean? isVendaFranquia)
        {
            try
            {
                return dAOComercial.scalarPedidoValorTotalByPeriodoIdVenMostraRel(dataInicio, dataFim, idVen, isMostraRelVenda, isVendaFranquia);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
