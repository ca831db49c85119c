/*
 * Order-item and quote operations of the commercial service, reached through the shared
 * dAOComercial field, with dAOGeral and short-lived DAOContabil and DAOFinanceiro instances used
 * when a quote report is assembled. Most methods pass their arguments straight to the data layer.
 * Read methods that receive a list of valid companies keep only rows whose IDEMP appears in that
 * list, so the list decides what a caller may see. The three insertPedidoItem overloads share one
 * data-layer call and zero-fill the arguments a shorter overload lacks. Errors go through
 * Excecao.lancarExcecao, except in four methods that wrap them in a new Exception with a context
 * prefix and keep the original as inner exception.
 */
using CamadaDados.DAO;
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        #region Métodos

        #region GETs e SETs

        /// <summary>
        /// Keeps the items whose IDEMP belongs to one of the valid companies, preserving their
        /// order and any duplicates. Example: valid companies 1 and 3 with items of IDEMP 1, 2, 3
        /// and 3 give back the items of 1, 3 and 3. An empty company list gives an empty result,
        /// and a null argument throws from the LINQ call and reaches the catch.
        /// </summary>
        private List<SC_PedidoItemEmProducao> filtraEmpresaPedidoItemEmProducao(List<SC_PedidoItemEmProducao> listaSC_PedidoItemEmProducao, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // The company ids are projected once so the per-item test below is a list lookup
                // and not a search over the company objects.
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // The parameter is reassigned to a new list, so the list the caller passed is left
                // unchanged.
                listaSC_PedidoItemEmProducao = listaSC_PedidoItemEmProducao.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_PedidoItemEmProducao;
            }
            catch (Exception excecao)
            {
                // The same routing of errors through Excecao.lancarExcecao is used by most methods
                // here, so callers see one error pattern from the commercial service.
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Returns the data layer's count for the edition as it is; the edition id is passed
        /// without checks and is not filtered by company.
        /// </summary>
        public int scalarPedidoItemCountByEdicaoEmProducao(int idEdicao)
        {
            try
            {
                return dAOComercial.scalarPedidoItemCountByEdicaoEmProducao(idEdicao);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Shortest overload: passes 0 for the ICMS base reduction and 0m for gross, financial and
        /// net value. An item stored through it therefore carries zero in those four fields,
        /// whatever the tax values imply.
        /// </summary>
        public void insertPedidoItem(int idEmp, int idPed, int idSeqItem, int idProd, int idEdicao, int? volume, decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade, decimal? quantidadeProduzida, decimal? quantidadeAFaturar, string codStatusProd, decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int? idLiberarDesign, DateTime? dataLiberarDesign, DateTime? dataLiberaProducao, int idNat, decimal? basePisCofins, decimal? aliqPis, decimal? valorPis, decimal? aliqCofins, decimal? valorCofins, decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string codEnquadramentoIpi, decimal? baseIcms, decimal? aliqIcms, decimal? valorIcms, decimal? baseIss, decimal? aliqIss, decimal? valorIss, decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf, decimal? baseIrrf, decimal? aliqIrrf, decimal? valorIrrf, decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf, decimal? aliqCsllrf, decimal? valorCsllrf, decimal? valorIcmsFrete, decimal? valorPisFrete, decimal? valorCofinsFrete, decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino, decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp, decimal? valorFcp, int? modBaseST, decimal? aliqMVAST, decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet, decimal? valorICMSSTRet, decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet, decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet, decimal? valorICMSEfet, string cfop, string cst, bool isBalcao)
        {
            try
            {
                // The bare 0 in the reducaoBaseICMS position converts implicitly to decimal, and
                // the three trailing 0m fill valorBruto, valorFinanceiro and valorLiquido.
                dAOComercial.insertPedidoItem(idEmp, idPed, idSeqItem, idProd, idEdicao, volume, precoUnitarioInicial, precoUnitario, quantidade, quantidadeProduzida, quantidadeAFaturar, codStatusProd, valorDesconto, valorFrete, valorCliche, idLiberarDesign, dataLiberarDesign, dataLiberaProducao, idNat, basePisCofins, aliqPis, valorPis, aliqCofins, valorCofins, baseIpi, aliqIpi, valorIpi, cstIpi, codEnquadramentoIpi, baseIcms, aliqIcms, valorIcms, 0, baseIss, aliqIss, valorIss, baseIssrf, aliqIssrf, valorIssrf, baseIrrf, aliqIrrf, valorIrrf, aliqPisrf, valorPisrf, aliqCofinsrf, valorCofinsrf, aliqCsllrf, valorCsllrf, valorIcmsFrete, valorPisFrete, valorCofinsFrete, aliqInternaIcmsDestino, aliqPartIcmsDestino, valorPartIcmsOrigem, valorPartIcmsDestino, aliqFcp, valorFcp, modBaseST, aliqMVAST, baseICMSST, aliqICMSST, valorICMSST, aliqST, baseICMSSTRet, valorICMSSTRet, baseFCPSTRet, aliqFCPSTRet, valorFCPSTRet, aliqRedBaseICMSEfet, baseICMSEfet, aliqICMSEfet, valorICMSEfet, cfop, cst, isBalcao,0m,0m,0m);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Takes the ICMS base reduction from the caller but still stores zero gross, financial and
        /// net value, so code that needs those totals must use the longest overload.
        /// </summary>
        public void insertPedidoItem(int idEmp, int idPed, int idSeqItem, int idProd, int idEdicao, int? volume, decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade, decimal? quantidadeProduzida, decimal? quantidadeAFaturar, string codStatusProd, decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int? idLiberarDesign, DateTime? dataLiberarDesign, DateTime? dataLiberaProducao, int idNat, decimal? basePisCofins, decimal? aliqPis, decimal? valorPis, decimal? aliqCofins, decimal? valorCofins, decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string codEnquadramentoIpi, decimal? baseIcms, decimal? aliqIcms, decimal? valorIcms, decimal reducaoBaseICMS, decimal? baseIss, decimal? aliqIss, decimal? valorIss, decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf, decimal? baseIrrf, decimal? aliqIrrf, decimal? valorIrrf, decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf, decimal? aliqCsllrf, decimal? valorCsllrf, decimal? valorIcmsFrete, decimal? valorPisFrete, decimal? valorCofinsFrete, decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino, decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp, decimal? valorFcp, int? modBaseST, decimal? aliqMVAST, decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet, decimal? valorICMSSTRet, decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet, decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet, decimal? valorICMSEfet, string cfop, string cst, bool isBalcao)
        {
            try
            {
                // The argument order must match the data-layer signature position by position;
                // many neighbours share a type, so a swap compiles and silently stores values in
                // the wrong columns.
                dAOComercial.insertPedidoItem(idEmp, idPed, idSeqItem, idProd, idEdicao, volume, precoUnitarioInicial, precoUnitario, quantidade, quantidadeProduzida, quantidadeAFaturar, codStatusProd, valorDesconto, valorFrete, valorCliche, idLiberarDesign, dataLiberarDesign, dataLiberaProducao, idNat, basePisCofins, aliqPis, valorPis, aliqCofins, valorCofins, baseIpi, aliqIpi, valorIpi, cstIpi, codEnquadramentoIpi, baseIcms, aliqIcms, valorIcms, reducaoBaseICMS, baseIss, aliqIss, valorIss, baseIssrf, aliqIssrf, valorIssrf, baseIrrf, aliqIrrf, valorIrrf, aliqPisrf, valorPisrf, aliqCofinsrf, valorCofinsrf, aliqCsllrf, valorCsllrf, valorIcmsFrete, valorPisFrete, valorCofinsFrete, aliqInternaIcmsDestino, aliqPartIcmsDestino, valorPartIcmsOrigem, valorPartIcmsDestino, aliqFcp, valorFcp, modBaseST, aliqMVAST, baseICMSST, aliqICMSST, valorICMSST, aliqST, baseICMSSTRet, valorICMSSTRet, baseFCPSTRet, aliqFCPSTRet, valorFCPSTRet, aliqRedBaseICMSEfet, baseICMSEfet, aliqICMSEfet, valorICMSEfet, cfop, cst, isBalcao, 0m, 0m, 0m);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Full overload: every value, including the three totals, comes from the caller, with no
        /// computation or check here, so the caller is responsible for totals that agree with the
        /// tax fields.
        /// </summary>
        public void insertPedidoItem(int idEmp, int idPed, int idSeqItem, int idProd, int idEdicao, int? volume, decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade, decimal? quantidadeProduzida, decimal? quantidadeAFaturar, string codStatusProd, decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int? idLiberarDesign, DateTime? dataLiberarDesign, DateTime? dataLiberaProducao, int idNat, decimal? basePisCofins, decimal? aliqPis, decimal? valorPis, decimal? aliqCofins, decimal? valorCofins, decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string codEnquadramentoIpi, decimal? baseIcms, decimal? aliqIcms, decimal? valorIcms, decimal reducaoBaseICMS, decimal? baseIss, decimal? aliqIss, decimal? valorIss, decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf, decimal? baseIrrf, decimal? aliqIrrf, decimal? valorIrrf, decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf, decimal? aliqCsllrf, decimal? valorCsllrf, decimal? valorIcmsFrete, decimal? valorPisFrete, decimal? valorCofinsFrete, decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino, decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp, decimal? valorFcp, int? modBaseST, decimal? aliqMVAST, decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet, decimal? valorICMSSTRet, decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet, decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet, decimal? valorICMSEfet, string cfop, string cst, bool isBalcao,decimal valorBruto, decimal valorFinanceiro, decimal valorLiquido)
        {
            try
            {
                dAOComercial.insertPedidoItem(idEmp, idPed, idSeqItem, idProd, idEdicao, volume, precoUnitarioInicial, precoUnitario, quantidade, quantidadeProduzida, quantidadeAFaturar, codStatusProd, valorDesconto, valorFrete, valorCliche, idLiberarDesign, dataLiberarDesign, dataLiberaProducao, idNat, basePisCofins, aliqPis, valorPis, aliqCofins, valorCofins, baseIpi, aliqIpi, valorIpi, cstIpi, codEnquadramentoIpi, baseIcms, aliqIcms, valorIcms, reducaoBaseICMS, baseIss, aliqIss, valorIss, baseIssrf, aliqIssrf, valorIssrf, baseIrrf, aliqIrrf, valorIrrf, aliqPisrf, valorPisrf, aliqCofinsrf, valorCofinsrf, aliqCsllrf, valorCsllrf, valorIcmsFrete, valorPisFrete, valorCofinsFrete, aliqInternaIcmsDestino, aliqPartIcmsDestino, valorPartIcmsOrigem, valorPartIcmsDestino, aliqFcp, valorFcp, modBaseST, aliqMVAST, baseICMSST, aliqICMSST, valorICMSST, aliqST, baseICMSSTRet, valorICMSSTRet, baseFCPSTRet, aliqFCPSTRet, valorFCPSTRet, aliqRedBaseICMSEfet, baseICMSEfet, aliqICMSEfet, valorICMSEfet, cfop, cst, isBalcao,valorBruto,valorFinanceiro,valorLiquido);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Sets the quantity to invoice for one item, identified by order id and item sequence.
        /// </summary>
        public void setPedidoItemUpdateQuantAFaturar(int idPed, int idSeqItem, decimal quantidadeAFaturar)
        {
            try
            {
                dAOComercial.setPedidoItemUpdateQuantAFaturar(idPed, idSeqItem, quantidadeAFaturar);
            }
            catch (Exception excecao)
            {
                // Unlike most methods here, the error is wrapped in a new Exception whose message
                // prefixes the original text, with the original kept as inner exception for its
                // stack trace.
                throw new Exception("- erro ao atualizar pedidoitem quantAFaturar (ServicoComercial): " + excecao.Message, excecao);
            }
        }

        /// <summary>
        /// The status code string goes through unchecked, so an empty or unknown code reaches the
        /// data layer as it is.
        /// </summary>
        public void setPedidoItemUpdateStatusProd(int idPed, int idSeqItem, string codStatusProd)
        {
            try
            {
                dAOComercial.setPedidoItemUpdateStatusProd(idPed, idSeqItem, codStatusProd);
            }
            catch (Exception excecao)
            {
                throw new Exception("- erro ao atualizar pedidoitem codStatusProd (ServicoComercial): " + excecao.Message, excecao);
            }
        }

        /// <summary>
        /// This variant also records the design release date; a null date is passed through for the
        /// data layer to store or handle.
        /// </summary>
        public void setPedidoItemUpdateIdLiberarDesign(int idPed, int idSeqItem, int idLiberarDesign, DateTime? dataLiberarDesign)
        {
            try
            {
                dAOComercial.setPedidoItemUpdateIdLiberarDesign(idPed, idSeqItem, idLiberarDesign, dataLiberarDesign);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Calls the data-layer overload without a date, so only the design release id is written
        /// by this path.
        /// </summary>
        public void updatePedidoItemUpdateIdLiberarDesign(int idPed, int idSeqItem, int idLiberarDesign)
        {
            try
            {
                dAOComercial.setPedidoItemUpdateIdLiberarDesign(idPed, idSeqItem, idLiberarDesign);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// A null date is forwarded unchanged, which lets callers send a clear of the production
        /// release date through the same call.
        /// </summary>
        public void updatePedidoItemDataLiberaProducao(int idPed, int idSeqItem, DateTime? dataLiberaProducao)
        {
            try
            {
                dAOComercial.updatePedidoItemDataLiberaProducao(idPed, idSeqItem, dataLiberaProducao);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        public void updatePedidoItemIdEdicao(int idPed, int idSeqItem, int idEdicao)
        {
            try
            {
                dAOComercial.updatePedidoItemIdEdicao(idPed, idSeqItem, idEdicao);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Updates volume and quantity in one data-layer call, so they are not written by separate
        /// calls from this method.
        /// </summary>
        public void updatePedidoItemVolumeQuantidade(int idPed, int idSeqItem, int volume, decimal quantidade)
        {
            try
            {
                dAOComercial.updatePedidoItemVolumeQuantidade(idPed,idSeqItem,volume,quantidade);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Addresses items by production order id, not by order and sequence, so one call may
        /// change the status of several items.
        /// </summary>
        public void updatePedidoItemCodStatusProdByIdOrdem(int idOrdem, string codStatusProd)
        {
            try
            {
                dAOComercial.updatePedidoItemCodStatusProdByIdOrdem(idOrdem,codStatusProd);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Stores the produced quantity sent by the caller; nothing here adds it to an earlier
        /// value or compares it with the ordered quantity.
        /// </summary>
        public void updatePedidoItemQuantidadeProduzida(int idPed, int idSeqItem, decimal quantidadeProduzida)
        {
            try
            {
                dAOComercial.updatePedidoItemQuantidadeProduzida(idPed, idSeqItem, quantidadeProduzida);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Forwards the quantity to invoice from stock for one item unchanged.
        /// </summary>
        public void updatePedidoItemQuantidadeFaturarEstoque(int idPed, int idSeqItem, decimal quantidadeFaturarEstoque)
        {
            try
            {
                dAOComercial.updatePedidoItemQuantidadeFaturarEstoque(idPed, idSeqItem, quantidadeFaturarEstoque);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Same target as setPedidoItemUpdateQuantAFaturar but through a different data-layer
        /// method and with the common error routing instead of the wrapped message.
        /// </summary>
        public void updatePedidoItemQuantidadeAFaturar(int idPed, int idSeqItem, decimal quantidadeAFaturar)
        {
            try
            {
                dAOComercial.updatePedidoItemQuantidadeAFaturar(idPed, idSeqItem, quantidadeAFaturar);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Removes the items of an order by order id only; the order header itself is not touched
        /// by this call.
        /// </summary>
        public void deletePedidoItemByIdPed(int idPed)
        {
            try
            {
                dAOComercial.deletePedidoItemByIdPed(idPed);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Loads orders released for invoicing and restricts them to the valid companies.
        /// </summary>
        public List<SC_PedidoFaturar> getPedidoFaturarScriptByLiberadosFaturar(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // The data layer returns every released order and the company filter runs in
                // memory afterwards, so the full result is loaded before rows are discarded.
                return dAOComercial.getPedidoFaturarScriptByLiberadosFaturar().Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Unlike the script queries below, this lookup is not restricted by the valid-company
        /// list.
        /// </summary>
        public BD_Orcamento getOrcamentoByIdOrc(int idOrc)
        {
            try
            {
                return dAOComercial.getOrcamentoByIdOrc(idOrc);
            }
            catch(Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Builds a report object around a quote that is already loaded, fetching related records
        /// for the tables requested. A null table list means all of them; an empty list loads none
        /// and returns only the quote.
        /// </summary>
        public RL_Orcamento preencheOrcamentoRel(BD_Orcamento bD_Orcamento, List<RL_Orcamento.TABELAS> listaTabelas)
        {
            try
            {
                // These data objects are created on each call and live only for this method,
                // unlike dAOComercial and dAOGeral.
                DAOContabil dAOContabil = new DAOContabil();
                DAOFinanceiro dAOFinanceiro = new DAOFinanceiro();
                RL_Orcamento rL_Orcamento = new RL_Orcamento();

                // The quote is attached first because every later lookup reads its keys through
                // rL_Orcamento.BD_Orcamento.
                rL_Orcamento.BD_Orcamento = bD_Orcamento;

                // Company and movement type are looked up without checking their keys first, so
                // these two loads run whenever their table is requested.
                if(listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.BD_Empresa))
                {
                    rL_Orcamento.BD_Empresa = dAOGeral.getEmpresaByIdEmpBackground(rL_Orcamento.BD_Orcamento.IDEMP);
                }

                if (listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.BD_TipoMovimento))
                {
                    rL_Orcamento.BD_TipoMovimento = dAOContabil.getTipoMovimentoByIdTipoMov(rL_Orcamento.BD_Orcamento.IDTIPOMOV);
                }

                // The client key is the numeric IDCLIENTE as text when present, otherwise
                // IDCLIENTEALVO. Example: IDCLIENTE 42 gives "42" even when a target id exists,
                // and a null IDCLIENTE with target "A7" gives "A7".
                var idCliente = rL_Orcamento.BD_Orcamento.IDCLIENTE.HasValue ? rL_Orcamento.BD_Orcamento.IDCLIENTE.ToString() : rL_Orcamento.BD_Orcamento.IDCLIENTEALVO;

                // When both client keys are missing or empty the client union lookup is skipped
                // and UN_ClienteEAlvo stays unset.
                if (!string.IsNullOrEmpty(idCliente))
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.UN_ClienteEAlvo))
                    {
                        rL_Orcamento.UN_ClienteEAlvo = getClienteEAlvoUnionByIdCliente(idCliente);
                    }
                }


                // Each optional key is checked before its cast, so a null key leaves that part of
                // the report unset instead of throwing on the int cast.
                if (rL_Orcamento.BD_Orcamento.IDCONDPAG != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.BD_CondPagamento))
                    {
                        rL_Orcamento.BD_CondPagamento = dAOFinanceiro.getCondPagamentoByIdCondPag((int)rL_Orcamento.BD_Orcamento.IDCONDPAG);
                    }
                }

                // Whitespace-only status codes count as missing, which is stricter than the plain
                // empty check used for the client key.
                if (!string.IsNullOrWhiteSpace(rL_Orcamento.BD_Orcamento.CODSTATUSMOV))
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.BD_StatusMov))
                    {
                        rL_Orcamento.BD_StatusMov = dAOComercial.getStatusMovByCodStatusMov(rL_Orcamento.BD_Orcamento.CODSTATUSMOV);
                    }
                }

                // Delivery term, carrier and salesperson follow the same pattern: a non-null key
                // and a requested table are both needed before the lookup runs.
                if (rL_Orcamento.BD_Orcamento.IDTIPOPRAZO != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.BD_TipoPrazoEntrega))
                    {
                        rL_Orcamento.BD_TipoPrazoEntrega = dAOComercial.getTipoPrazoEntregaByIdPrazo((int)rL_Orcamento.BD_Orcamento.IDTIPOPRAZO);
                    }
                }

                if (rL_Orcamento.BD_Orcamento.IDTRA != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.BD_Transportadora))
                    {
                        rL_Orcamento.BD_Transportadora = dAOComercial.getTransportadoraByIdTra((int)rL_Orcamento.BD_Orcamento.IDTRA);
                    }
                }

                if (rL_Orcamento.BD_Orcamento.IDVEN != null)
                {
                    if (listaTabelas == null || listaTabelas.Contains(RL_Orcamento.TABELAS.BD_Vendedor))
                    {
                        rL_Orcamento.BD_Vendedor = dAOComercial.getVendedorByIdVen((int)rL_Orcamento.BD_Orcamento.IDVEN);
                    }
                }

                // Lookups that return nothing leave their property as returned; no related record
                // is checked for presence here.
                return rL_Orcamento;
            }
            catch(Exception excecao)
            {
                throw new Exception("- erro ao preencher relorcamento (ServicoComercial): " + excecao.Message, excecao);
            }
        }

        /// <summary>
        /// Loads a quote by id and fills its report with the requested tables.
        /// </summary>
        public RL_Orcamento getOrcamentoRelByIdOrc(int idOrc, List<RL_Orcamento.TABELAS> listaTabelas)
        {
            try
            {
                RL_Orcamento relOrcamento = new RL_Orcamento();

                var bD_Orcamento = dAOComercial.getOrcamentoByIdOrc(idOrc);
                // A missing quote returns an empty RL_Orcamento and not null, so callers must test
                // its BD_Orcamento to detect the case.
                if (bD_Orcamento != null)
                {
                    relOrcamento = preencheOrcamentoRel(bD_Orcamento, listaTabelas);
                }

                return relOrcamento;
            }
            catch (Exception excecao)
            {
                // Errors from preencheOrcamentoRel reach here already wrapped, so the resulting
                // message carries both prefixes in sequence.
                throw new Exception("- erro ao obter relorcamento por idOrc (ServicoFormsPadrao): " + excecao.Message, excecao);
            }
        }

        /// <summary>
        /// Single-quote lookup restricted to valid companies; returns null both when the quote does
        /// not exist and when it belongs to a company outside the list.
        /// </summary>
        public SC_Orcamento getOrcamentoScriptByIdOrc(int idOrc, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // The single row is put into a list so it can reuse the same list filter as the
                // multi-row queries below.
                List<SC_Orcamento> listaSC_Orcamento = new List<SC_Orcamento>();
                var sC_Orcamento = dAOComercial.getOrcamentoScriptByIdOrc(idOrc);
                if (sC_Orcamento != null)
                {
                    listaSC_Orcamento.Add(sC_Orcamento);
                    // When the filter removes the quote the list becomes empty.
                    listaSC_Orcamento = filtraEmpresaOrcamentoScript(listaSC_Orcamento, listaEmpresaValida);
                }
                // FirstOrDefault turns an empty list into null, covering both the not-found and
                // the filtered-out case.
                return listaSC_Orcamento.FirstOrDefault();
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Overload without the company list: returns the data layer's result with no company
        /// restriction.
        /// </summary>
        public SC_Orcamento getOrcamentoScriptByIdOrc(int idOrc)
        {
            try
            {
                return dAOComercial.getOrcamentoScriptByIdOrc(idOrc);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Either the numeric client id or the target client id may be supplied; both go to the
        /// data layer, and the result is then reduced to the valid companies.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByIdCliente(int? idCliente, string idClienteAlvo, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaSC_Orcamento = dAOComercial.getOrcamentoScriptByIdCliente(idCliente, idClienteAlvo);
                listaSC_Orcamento = filtraEmpresaOrcamentoScript(listaSC_Orcamento, listaEmpresaValida);
                return listaSC_Orcamento;
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// The quote number is passed as text without trimming, so matching depends on the data
        /// layer.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByNumeroOrc(string numeroOrc, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaSC_Orcamento = dAOComercial.getOrcamentoScriptByNumeroOrc(numeroOrc);
                listaSC_Orcamento = filtraEmpresaOrcamentoScript(listaSC_Orcamento, listaEmpresaValida);
                return listaSC_Orcamento;
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }   
        }

        /// <summary>
        /// The period bounds are forwarded as given; whether they are inclusive and how time parts
        /// are treated is decided by the data layer.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByPeriodo(DateTime dataInicio, DateTime dataFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaSC_Orcamento = dAOComercial.getOrcamentoScriptByPeriodo(dataInicio, dataFim);
                listaSC_Orcamento = filtraEmpresaOrcamentoScript(listaSC_Orcamento, listaEmpresaValida);
                return listaSC_Orcamento;
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Same as the period query but also restricted to one salesperson before the company
        /// filter is applied.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaSC_Orcamento = dAOComercial.getOrcamentoScriptByPeriodoIdVen(dataInicio, dataFim, idVen);
                listaSC_Orcamento = filtraEmpresaOrcamentoScript(listaSC_Orcamento, listaEmpresaValida);
                return listaSC_Orcamento;
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        /// <summary>
        /// Lists quotes with a given movement status and keeps those of valid companies; an empty
        /// company list always yields an empty result.
        /// </summary>
        public List<SC_Orcamento> getOrcamentoScriptByCodStatusMov(string codStatusMov, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                var listaSC_Orcamento = dAOComercial.getOrcamentoScriptByCodStatusMov(codStatusMov);
                listaSC_Orcamento = filtraEmpresaOrcamentoScript(listaSC_Orcamento, listaEmpresaValida);
                return listaSC_Orcamento;
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }

        #endregion

        #endregion
    }
}
