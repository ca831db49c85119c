/*
 * Handles orders, groups of orders to be invoiced together, and order items. Almost every method
 * passes its arguments unchanged to dAOComercial, or to dAOProducao for some product lookups, and
 * wraps any failure in one of two ways. One way throws whatever Excecao.lancarExcecao returns. The
 * other throws a new Exception whose message starts with a Portuguese context prefix, with the
 * original kept as the inner exception. Several item reports fetch rows for all companies and then
 * keep only those whose IDEMP belongs to the caller's listaEmpresaValida, using the private
 * filtraEmpresa helpers at the end. getPedidoItemRelByIdPed builds one relational object per item,
 * with extra lookups chosen by a table list.
 */
using CamadaDados.Modelos;
using CamadaDados.DAO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        /// <summary>
        /// All 42 arguments are passed by position in the same order the DAO takes them. Many
        /// neighbours share a type (int?, decimal?, bool?, string), so swapping two of them still
        /// compiles and silently stores a value in the wrong column. Only idEmp, idPed, idNat and
        /// idTipoMov are non-nullable. The nullable arguments reach the DAO as given, with no
        /// defaults applied here.
        /// </summary>
        public void insertPedido(int idEmp, int idPed, int? idCliente, string numeroPed, string serie, string codFormaFiscal, string codStatusMov, DateTime? dataCriacao, DateTime? dataEmissao, DateTime? dataSaida, decimal? valorBruto, decimal? valorLiquido, decimal? valorFinanceiro, decimal? valorAFaturar, decimal? pesoBruto, decimal? pesoLiquido, string ordemCompra, string pedidoFeitoPor, string infoProducao, string infoFaturamento, string infoEntrega, string codUsuario, int? volume, int idNat, int idTipoMov, int? idTra, int? idCarro, int? idVen, int? idCondPag, int? idStatusProd, int? idTipoPrazo, int? idStatusSuframa, string textoSuframa, bool? temIncentivoPis, bool? temIncentivoCofins, bool? temIncentivoIpi, bool? temIncentivoIcms, bool? isBalcao, bool? isFreteFob, bool? isLiberadoFaturar, string dispositivoLegal, bool? isIPIBalcaoSuspenso)
        {
            try
            {
                dAOComercial.insertPedido(idEmp, idPed, idCliente, numeroPed, serie, codFormaFiscal, codStatusMov, dataCriacao, dataEmissao, dataSaida, valorBruto, valorLiquido, valorFinanceiro, valorAFaturar, pesoBruto, pesoLiquido, ordemCompra, pedidoFeitoPor, infoProducao, infoFaturamento, infoEntrega, codUsuario, volume, idNat, idTipoMov, idTra, idCarro, idVen, idCondPag, idStatusProd, idTipoPrazo, idStatusSuframa, textoSuframa, temIncentivoPis, temIncentivoCofins, temIncentivoIpi, temIncentivoIcms, isBalcao, isFreteFob, isLiberadoFaturar, dispositivoLegal, isIPIBalcaoSuspenso);
            }
            catch (Exception ex)
            {
                // lancarExcecao returns an exception rather than throwing it, so the throw here is
                // what stops the method. The caller receives whatever exception that helper builds
                // from ex.
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// This method and the other single-field setPedidoUpdate methods down to
        /// setPedidoUpdateSuframa report failures differently from insertPedido. They throw a plain
        /// Exception whose message names the field, so a caller catching a specific exception type
        /// will not see the DAO's original type at the top level.
        /// </summary>
        public void setPedidoUpdateDataSaida(int idPed, DateTime dataSaida)
        {
            try
            {
                dAOComercial.setPedidoUpdateDataSaida(idPed, dataSaida);
            }
            catch (Exception ex)
            {
                // The original message is appended after the prefix, and ex is kept as
                // InnerException, so the stack trace of the DAO failure is still reachable.
                throw new Exception("- erro ao atualizar pedido datasaida (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// idTra is non-nullable here, while insertPedido accepts null for it. This method cannot
        /// clear the carrier reference, only replace it.
        /// </summary>
        public void setPedidoUpdateIdTra(int idPed, int idTra)
        {
            try
            {
                dAOComercial.setPedidoUpdateIdTra(idPed, idTra);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido idTra (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// idTipoPrazo is also nullable in insertPedido but required here.
        /// </summary>
        public void setPedidoUpdateIdTipoPrazo(int idPed, int idTipoPrazo)
        {
            try
            {
                dAOComercial.setPedidoUpdateIdTipoPrazo(idPed, idTipoPrazo);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido idTipoPrazo (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Writes the given idstatusProd value directly. updatePedidoStatusProdByIdPed further down
        /// instead calls the DAO's procedure-named method with only the order id, so no status
        /// value is supplied by the caller there.
        /// </summary>
        public void setPedidoUpdateIdstatusProd(int idPed, int idstatusProd)
        {
            try
            {
                dAOComercial.setPedidoUpdateIdstatusProd(idPed, idstatusProd);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido idstatusProd (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Sets only the isLiberadoFaturar flag. No other order field, such as valorAFaturar, is
        /// changed by this call.
        /// </summary>
        public void setPedidoUpdateIsLiberadoFaturar(int idPed, bool isLiberadoFaturar)
        {
            try
            {
                dAOComercial.setPedidoUpdateIsLiberadoFaturar(idPed, isLiberadoFaturar);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido isLiberadoFaturar (ServicoComercial): " + ex.Message, ex);
            }
        }
        public void setPedidoUpdateIsBalcao(int idPed, bool isBalcao)
        {
            try
            {
                dAOComercial.setPedidoUpdateIsBalcao(idPed, isBalcao);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido isBalcao (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Writes only infoFaturamento. setPedidoUpdateInformacoes writes it together with the
        /// delivery and production texts, so either one can overwrite the other's value.
        /// </summary>
        public void setPedidoUpdateInfoFatura(int idPed, string infoFaturamento)
        {
            try
            {
                dAOComercial.setPedidoUpdateInfoFatura(idPed, infoFaturamento);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido infoFaturamento (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// codStatusMov is a string code passed through as is. No check against allowed codes is
        /// made at this level.
        /// </summary>
        public void setPedidoUpdateCodStatusMov(int idPed, string codStatusMov)
        {
            try
            {
                dAOComercial.setPedidoUpdateCodStatusMov(idPed, codStatusMov);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido codStatusMov (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Unlike insertPedido, valorAFaturar cannot be null here, so this method cannot clear the
        /// amount.
        /// </summary>
        public void setPedidoUpdateValorAFaturar(int idPed, decimal valorAFaturar)
        {
            try
            {
                dAOComercial.setPedidoUpdateValorAFaturar(idPed, valorAFaturar);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido valorAFaturar (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// The argument order here is entrega, producao, faturamento, which differs from
        /// insertPedido's producao, faturamento, entrega. All three are strings, so a mismatched
        /// call compiles.
        /// </summary>
        public void setPedidoUpdateInformacoes(int idPed, string infoEntrega, string infoProducao, string infoFaturamento)
        {
            try
            {
                dAOComercial.setPedidoUpdateInformacoes(idPed, infoEntrega, infoProducao, infoFaturamento);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido infomações (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// The incentive flags come in the order IPI, ICMS, PIS, COFINS. insertPedido uses PIS,
        /// COFINS, IPI, ICMS. Since all four are bool, keeping the order straight at each call site
        /// is what keeps the right tax flag set.
        /// </summary>
        public void setPedidoUpdateSuframa(int idPed, string textoSuframa, bool temIncentivoIPI, bool temIncentivoICMS, bool temIncentivoPIS, bool temIncentivoCOFINS)
        {
            try
            {
                dAOComercial.setPedidoUpdateSuframa(idPed, textoSuframa, temIncentivoIPI, temIncentivoICMS, temIncentivoPIS, temIncentivoCOFINS);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao atualizar pedido dados suframa (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// idPed is nullable and forwarded unchanged. What a null id does is decided by the DAO
        /// method, not here.
        /// </summary>
        public void updatePedidoStatusProdByIdPed(int? idPed)
        {
            try
            {
                dAOComercial.updatePedidoStatusProdProcedureByIdPed(idPed);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Sets only the gross value. The liquid and financial values have their own methods, and
        /// none of the three recalculates the others.
        /// </summary>
        public void updatePedidoValorBrutoByIdPed(int idPed, decimal valorBruto)
        {
            try
            {
                dAOComercial.updatePedidoValorBrutoByIdPed(idPed, valorBruto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes valorFinanceiro alone, independently of the gross and liquid values.
        /// </summary>
        public void updatePedidoValorFinanceiroByIdPed(int idPed, decimal valorFinanceiro)
        {
            try
            {
                dAOComercial.updatePedidoValorFinanceiroByIdPed(idPed, valorFinanceiro);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Writes valorLiquido alone. Callers that change item totals must call each of the three
        /// value updates they need.
        /// </summary>
        public void updatePedidoValorLiquidoByIdPed(int idPed, decimal valorLiquido)
        {
            try
            {
                dAOComercial.updatePedidoValorLiquidoByIdPed(idPed, valorLiquido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Deletes through the DAO by order id only. This method makes no call to
        /// deletePedFaturarJuntoByIdPed, which is a separate operation.
        /// </summary>
        public void deletePedidoByIdPed(int idPed)
        {
            try
            {
                dAOComercial.deletePedidoByIdPed(idPed);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns SC_PedFaturarJunto rows for one client as built by the DAO. The list is not
        /// filtered by company here.
        /// </summary>
        public List<SC_PedFaturarJunto> getPedFaturarJuntoByIdClienteAFaturar(int idCliente)
        {
            try
            {
                return dAOComercial.getPedFaturarJuntoByIdClienteAFaturar(idCliente);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same row type as the client query, selected by group number idVin instead.
        /// </summary>
        public List<SC_PedFaturarJunto> getPedFaturarJuntoScriptByIdVin(int idVin)
        {
            try
            {
                return dAOComercial.getPedFaturarJuntoScriptByIdVin(idVin);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns BD_PedFaturarJunto rows for a group, as opposed to the SC_ rows of the two
        /// methods above.
        /// </summary>
        public List<BD_PedFaturarJunto> getPedFaturarJuntoByIdVin(int idVin)
        {
            try
            {
                return dAOComercial.getPedFaturarJuntoByIdVin(idVin);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// FirstOrDefault gives null when the order is in no group. If the DAO returns more than
        /// one row for the order, only the first is returned and the rest are ignored.
        /// </summary>
        public BD_PedFaturarJunto getPedFaturarJuntoByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedFaturarJuntoByIdPed(idPed).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        
        /// <summary>
        /// Returns the DAO's highest idVin as an int. Nothing here reserves a value derived from
        /// it, such as 41 leading to 42.
        /// </summary>
        public int scalarPedFaturarJuntoMaxIdVin()
        {
            try
            {
                return dAOComercial.scalarPedFaturarJuntoMaxIdVin();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Links one order to group idVin. Grouping several orders takes one call per order with
        /// the same idVin, and dataCriacao and codUsuario are stored as given.
        /// </summary>
        public void insertPedFaturarJunto(int idPed, int idVin, DateTime dataCriacao, string codUsuario)
        {
            try
            {
                dAOComercial.insertPedFaturarJunto(idPed, idVin, dataCriacao, codUsuario);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Unlike the other grouping methods, failures here are wrapped with a message prefix
        /// rather than passed through lancarExcecao.
        /// </summary>
        public void deletePedFaturarJuntoByIdPed(int idPed)
        {
            try
            {
                dAOComercial.deletePedFaturarJuntoByIdPed(idPed);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao deletar Faturar Junto por idPed (ServicoComercial): " + ex.Message, ex);
            }
        }
        
        /// <summary>
        /// Looks up a single item by order and sequence number. No FirstOrDefault is applied here,
        /// so the return value is exactly what the DAO gives.
        /// </summary>
        public BD_PedidoItem getPedidoItemByIdpedNseqitem(int idPed, int idSeqItem)
        {
            try
            {
                return dAOComercial.getPedidoItemByIdpedNseqitem(idPed, idSeqItem);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The DAO method is spelled getPedidoItemByIdped. Its failure message is identical to
        /// getPedidoItemRelByIdPed's, so the text alone does not tell which method failed.
        /// </summary>
        public List<BD_PedidoItem> getPedidoItemByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedidoItemByIdped(idPed);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter relpedidoitem por idped (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Wraps one item row with related records. A null listaTabelas loads all four tables,
        /// while an empty list loads none and leaves only BD_PedidoItem set. Each table that is
        /// included costs one DAO call per item, so 10 items with a null list make 40 extra calls.
        /// </summary>
        private RL_PedidoItem preenchePedidoItemRel(BD_PedidoItem bD_PedidoItem, List<RL_PedidoItem.TABELAS> listaTabelas)
        {
            try
            {
                RL_PedidoItem rL_PedidoItem = new RL_PedidoItem();
                // Must be assigned before the lookups below, since they read their keys from
                // rL_PedidoItem.BD_PedidoItem.
                rL_PedidoItem.BD_PedidoItem = bD_PedidoItem;

                if (listaTabelas == null || listaTabelas.Contains(RL_PedidoItem.TABELAS.BD_Produto))
                {
                    // The product comes from dAOProducao, while the edition below comes from
                    // dAOComercial. Both are keyed on fields of the item row.
                    rL_PedidoItem.BD_Produto = dAOProducao.getProdutoByIdProd(rL_PedidoItem.BD_PedidoItem.IDPROD);
                }
                if (listaTabelas == null || listaTabelas.Contains(RL_PedidoItem.TABELAS.BD_Edicao))
                {
                    rL_PedidoItem.BD_Edicao = dAOComercial.getEdicaoByIdEdicao(rL_PedidoItem.BD_PedidoItem.IDEDICAO);
                }
                if (listaTabelas == null || listaTabelas.Contains(RL_PedidoItem.TABELAS.BD_StatusProdItem))
                {
                    // The status record is looked up by the item's CODSTATUSPROD code, not by a
                    // numeric id.
                    rL_PedidoItem.BD_StatusProdItem = dAOProducao.getStatusProdItemByCodStatus(rL_PedidoItem.BD_PedidoItem.CODSTATUSPROD);
                }
                if (listaTabelas == null || listaTabelas.Contains(RL_PedidoItem.TABELAS.BD_ProdSubCategoria))
                {
                    // Unlike the three lookups above, the key here is read from
                    // rL_PedidoItem.IDSUBCATEGORIA rather than from its BD_PedidoItem.
                    rL_PedidoItem.BD_ProdSubCategoria = dAOProducao.getProdSubCategoriaByIdSubCategoria(rL_PedidoItem.IDSUBCATEGORIA);
                }

                return rL_PedidoItem;
            }
            catch (Exception ex)
            {
                // When called from getPedidoItemRelByIdPed, this exception is wrapped again. The
                // final message then carries both prefixes followed by the original text.
                throw new Exception("- erro ao preencher PedidoItemRel (ServicoComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// One RL_PedidoItem is built per item, in the order the DAO returns them, using the same
        /// listaTabelas for every item. An order with no items yields an empty list, not null.
        /// </summary>
        public List<RL_PedidoItem> getPedidoItemRelByIdPed(int idPed, List<RL_PedidoItem.TABELAS> listaTabelas)
        {
            try
            {
                List<RL_PedidoItem> listaRL_PedidoItem = new List<RL_PedidoItem>();
                foreach (BD_PedidoItem row in dAOComercial.getPedidoItemByIdped(idPed))
                {
                    listaRL_PedidoItem.Add(preenchePedidoItemRel(row, listaTabelas));
                }

                return listaRL_PedidoItem;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter relpedidoitem por idped (ServicoComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Script rows for one order are returned without the company filter.
        /// </summary>
        public List<SC_PedidoItem> getPedidoItemScriptByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedidoItemScriptByIdPed(idPed);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Selects items still to be invoiced for one product and edition pair. The result is not
        /// filtered by company.
        /// </summary>
        public List<SC_PedidoItem> getPedidoItemScriptByEstoqueAFaturar(int idProd, int idEdicao)
        {
            try
            {
                return dAOComercial.getPedidoItemScriptByEstoqueAFaturar(idProd, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The DAO returns rows for every company in the period. Only afterwards are they narrowed
        /// to listaEmpresaValida, and isVendaFranquia is passed on as nullable.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByPeriodoMostraRel(DateTime dataInicio, DateTime dataFim, bool isMostraRelVenda, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Filtering happens in memory, so the whole period's rows are loaded before any
                // are dropped.
                List<SC_PedidoItemVendaProduto> raw = dAOComercial.getPedidoItemVendaProdutoByPeriodoMostraRel(dataInicio, dataFim, isMostraRelVenda, isVendaFranquia);
                return filtraEmpresaPedidoItemVendaProduto(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same as the method above, with the query also restricted to salesperson idVen before the
        /// company filter runs.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, int idVen, bool isMostraRelVenda, bool? isVendaFranquia, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemVendaProduto> raw = dAOComercial.getPedidoItemVendaProdutoByPeriodoIdVenMostraRel(dataInicio, dataFim, idVen, isMostraRelVenda, isVendaFranquia);
                return filtraEmpresaPedidoItemVendaProduto(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The DAO query takes client and period only. Company restriction is applied afterwards,
        /// here.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByClientePeriodoValidos(int idCliente, DateTime dataInicio, DateTime dataFim, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemVendaProduto> raw = dAOComercial.getPedidoItemVendaProdutoByClientePeriodoValidos(idCliente, dataInicio, dataFim);
                return filtraEmpresaPedidoItemVendaProduto(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Unlike the other VendaProduto queries, this one applies no company filter. The rows for
        /// the listed order ids come back as the DAO returns them.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByListaIdPed(List<int> listaIdPed)
        {
            try
            {
                return dAOComercial.getPedidoItemVendaProdutoByListaIdPed(listaIdPed);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The DAO call takes no arguments, so the company list is the only restriction applied to
        /// the result.
        /// </summary>
        public List<SC_PedidoItemLibDesign> getPedidoItemByLibDesign(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemLibDesign> raw = dAOComercial.getPedidoItemByLibDesign();
                return filtraEmpresaPedidoItemLibDesign(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The item rows for one order are still passed through the company filter. If the order's
        /// company is not in listaEmpresaValida, the result is empty.
        /// </summary>
        public List<SC_PedidoItemDesArte> getPedidoItemDesArteByIdPed(int idPed, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemDesArte> raw = dAOComercial.getPedidoItemDesArteByIdPed(idPed);
                return filtraEmpresaPedidoItemDesArte(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Selects by cost centre, then narrows by company.
        /// </summary>
        public List<SC_PedidoItemDesArte> getPedidoItemDesArteByDesArte(int idCentroCusto, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemDesArte> raw = dAOComercial.getPedidoItemDesArteByDesArte(idCentroCusto);
                return filtraEmpresaPedidoItemDesArte(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same as the cost-centre query, with a start date also passed to the DAO.
        /// </summary>
        public List<SC_PedidoItemDesArte> getPedidoItemDesArteByDesArteDataInicial(int idCentroCusto, DateTime dataInicial, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemDesArte> raw = dAOComercial.getPedidoItemDesArteByDesArteDataInicial(idCentroCusto, dataInicial);
                return filtraEmpresaPedidoItemDesArte(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Rows come from the DAO without arguments and are narrowed only by company.
        /// </summary>
        public List<SC_PedidoItemDesArte> getPedidoItemDesArteBySemEdicao(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemDesArte> raw = dAOComercial.getPedidoItemDesArteBySemEdicao();
                return filtraEmpresaPedidoItemDesArte(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Adds a start date to the query above. The company filter is the same.
        /// </summary>
        public List<SC_PedidoItemDesArte> getPedidoItemDesArteBySemEdicaoDataInicial(DateTime dataInicial, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemDesArte> raw = dAOComercial.getPedidoItemDesArteBySemEdicaoDataInicial(dataInicial);
                return filtraEmpresaPedidoItemDesArte(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Restricts by a single idEmp inside the DAO query instead of filtering by a list
        /// afterwards.
        /// </summary>
        public List<SC_PedidoItemEmbarcarHoje> getPedidoItemScriptEmbarcarHojeByFaturarHoje(DateTime dataInicio, DateTime dataFim, int idEmp)
        {
            try
            {
                return dAOComercial.getPedidoItemScriptEmbarcarHojeByFaturarHoje(dataInicio, dataFim, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Selects by cost centre in the DAO, then keeps only valid companies.
        /// </summary>
        public List<SC_PedidoItemProgramar> getPedidoItemProgramarByAProgramar(int idCentroCusto, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemProgramar> raw = dAOComercial.getPedidoItemProgramarByAProgramar(idCentroCusto);
                return filtraEmpresaPedidoItemProgramar(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// The DAO call has no arguments. Company filtering is the only restriction here.
        /// </summary>
        public List<SC_PedidoItemProgramar> getPedidoItemProgramarByClicheSeparar(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemProgramar> raw = dAOComercial.getPedidoItemProgramarByClicheSeparar();
                return filtraEmpresaPedidoItemProgramar(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// codStatusPed, idCentroCusto and idLinhaProdutiva are applied by the DAO. The company
        /// filter runs on the returned rows.
        /// </summary>
        public List<SC_PedidoItemEmProducao> getPedidoItemEmProducaoByEmProducao(string codStatusPed, int idCentroCusto, int idLinhaProdutiva, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<SC_PedidoItemEmProducao> raw = dAOComercial.getPedidoItemEmProducaoByEmProducao(codStatusPed, idCentroCusto, idLinhaProdutiva);
                return filtraEmpresaPedidoItemEmProducao(raw, listaEmpresaValida);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the status rows for one order without a company filter.
        /// </summary>
        public List<SC_PedidoItemStatusPedido> getPedidoItemStatusPedidoByIdPed(int idPed)
        {
            try
            {
                return dAOComercial.getPedidoItemStatusPedidoByIdPed(idPed);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Keeps rows whose IDEMP is in listaEmpresaValida, in their original order. For example,
        /// valid companies 1 and 3 with rows for IDEMP 1, 2, 3, 1 give rows for 1, 3, 1. An empty
        /// company list gives an empty result, and a null list or row list makes the LINQ call
        /// throw, which is passed through lancarExcecao.
        /// </summary>
        private List<SC_PedidoItem> filtraEmpresaPedidoItemScript(List<SC_PedidoItem> listaSC_PedidoItem, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Copying the ids into a list first means each row's IDEMP is checked against
                // plain ints, not against BD_Empresa objects.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Returns a new list. The caller's input list is not modified, because only the
                // parameter variable is reassigned.
                listaSC_PedidoItem = listaSC_PedidoItem.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_PedidoItem;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same IDEMP filter as above, for sales rows. All three sales queries that take
        /// listaEmpresaValida go through it.
        /// </summary>
        private List<SC_PedidoItemVendaProduto> filtraEmpresaPedidoItemVendaProduto(List<SC_PedidoItemVendaProduto> listaSC_PedidoItemVendaProduto, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_PedidoItemVendaProduto = listaSC_PedidoItemVendaProduto.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_PedidoItemVendaProduto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same IDEMP filter, used for the design release listing.
        /// </summary>
        private List<SC_PedidoItemLibDesign> filtraEmpresaPedidoItemLibDesign(List<SC_PedidoItemLibDesign> listaSC_PedidoItemLibDesign, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_PedidoItemLibDesign = listaSC_PedidoItemLibDesign.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_PedidoItemLibDesign;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same IDEMP filter, shared by the four DesArte queries.
        /// </summary>
        private List<SC_PedidoItemDesArte> filtraEmpresaPedidoItemDesArte(List<SC_PedidoItemDesArte> listaSC_PedidoItemDesArte, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_PedidoItemDesArte = listaSC_PedidoItemDesArte.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_PedidoItemDesArte;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Same IDEMP filter, shared by the two Programar queries.
        /// </summary>
        private List<SC_PedidoItemProgramar> filtraEmpresaPedidoItemProgramar(List<SC_PedidoItemProgramar> listaSC_PedidoItemProgramar, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_PedidoItemProgramar = listaSC_PedidoItemProgramar.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();
                return listaSC_PedidoItemProgramar;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
