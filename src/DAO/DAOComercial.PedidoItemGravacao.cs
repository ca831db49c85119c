using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// Retorno uma lista de PedidoItemStatusPedido dado um idPed
        /// </summary>
        /// <param name="idPed"></param>
        /// <returns></returns>
        public List<SC_PedidoItemStatusPedido> getPedidoItemStatusPedidoByIdPed(int idPed)
        {
            // Errors are rethrown through lancarExcecao, while the write methods use
            // lancarExcecaoInnerException.
            try
            {
                // The query is not run here; preencherPedidoItemStatusPedido receives the filtered
                // query and runs it when it enumerates it.
                var b = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => row.IDPED == idPed);
                return preencherPedidoItemStatusPedido(b);
            }
            catch (Exception e){ throw Excecao.lancarExcecao(e); }
        }
        /// <summary>
        /// Insere PedidoItem no bando de dados usando a conexão uNIPRODEntities
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="idPed"></param>
        /// <param name="idSeqItem"></param>
        /// <param name="idProd"></param>
        /// <param name="idEdicao"></param>
        /// <param name="volume"></param>
        /// <param name="precoUnitarioInicial"></param>
        /// <param name="precoUnitario"></param>
        /// <param name="quantidade"></param>
        /// <param name="quantidadeProduzida"></param>
        /// <param name="quantidadeAFaturar"></param>
        /// <param name="codStatusProd"></param>
        /// <param name="valorDesconto"></param>
        /// <param name="valorFrete"></param>
        /// <param name="valorCliche"></param>
        /// <param name="idLiberarDesign"></param>
        /// <param name="dataLiberarDesign"></param>
        /// <param name="dataLiberaProducao"></param>
        /// <param name="idNat"></param>
        /// <param name="basePisCofins"></param>
        /// <param name="aliqPis"></param>
        /// <param name="valorPis"></param>
        /// <param name="aliqCofins"></param>
        /// <param name="valorCofins"></param>
        /// <param name="baseIpi"></param>
        /// <param name="aliqIpi"></param>
        /// <param name="valorIpi"></param>
        /// <param name="cstIpi"></param>
        /// <param name="codEnquadramentoIpi"></param>
        /// <param name="baseIcms"></param>
        /// <param name="aliqIcms"></param>
        /// <param name="valorIcms"></param>
        /// <param name="reducaoBaseICMS"></param>
        /// <param name="baseIss"></param>
        /// <param name="aliqIss"></param>
        /// <param name="valorIss"></param>
        /// <param name="baseIssrf"></param>
        /// <param name="aliqIssrf"></param>
        /// <param name="valorIssrf"></param>
        /// <param name="baseIrrf"></param>
        /// <param name="aliqIrrf"></param>
        /// <param name="valorIrrf"></param>
        /// <param name="aliqPisrf"></param>
        /// <param name="valorPisrf"></param>
        /// <param name="aliqCofinsrf"></param>
        /// <param name="valorCofinsrf"></param>
        /// <param name="aliqCsllrf"></param>
        /// <param name="valorCsllrf"></param>
        /// <param name="valorIcmsFrete"></param>
        /// <param name="valorPisFrete"></param>
        /// <param name="valorCofinsFrete"></param>
        /// <param name="aliqInternaIcmsDestino"></param>
        /// <param name="aliqPartIcmsDestino"></param>
        /// <param name="valorPartIcmsOrigem"></param>
        /// <param name="valorPartIcmsDestino"></param>
        /// <param name="aliqFcp"></param>
        /// <param name="valorFcp"></param>
        /// <param name="modBaseST"></param>
        /// <param name="aliqMVAST"></param>
        /// <param name="baseICMSST"></param>
        /// <param name="aliqICMSST"></param>
        /// <param name="valorICMSST"></param>
        /// <param name="aliqST"></param>
        /// <param name="baseICMSSTRet"></param>
        /// <param name="valorICMSSTRet"></param>
        /// <param name="baseFCPSTRet"></param>
        /// <param name="aliqFCPSTRet"></param>
        /// <param name="valorFCPSTRet"></param>
        /// <param name="aliqRedBaseICMSEfet"></param>
        /// <param name="baseICMSEfet"></param>
        /// <param name="aliqICMSEfet"></param>
        /// <param name="valorICMSEfet"></param>
        /// <param name="cfop"></param>
        /// <param name="cst"></param>
        /// <param name="isBalcao"></param>
        /// <param name="valorBruto"></param>
        /// <param name="valorFinanceiro"></param>
        /// <param name="valorLiquido"></param>
        public void insertPedidoItem(int idEmp, int idPed, int idSeqItem, int idProd, int idEdicao, int? volume,
            decimal? precoUnitarioInicial, decimal? precoUnitario, decimal? quantidade,
            decimal? quantidadeProduzida, decimal? quantidadeAFaturar, string codStatusProd,
            decimal? valorDesconto, decimal? valorFrete, decimal? valorCliche, int? idLiberarDesign, DateTime? dataLiberarDesign,
            DateTime? dataLiberaProducao, int idNat, decimal? basePisCofins, decimal? aliqPis, decimal? valorPis, decimal? aliqCofins, decimal? valorCofins,
            decimal? baseIpi, decimal? aliqIpi, decimal? valorIpi, string cstIpi, string codEnquadramentoIpi, decimal? baseIcms, decimal? aliqIcms, decimal? valorIcms, decimal reducaoBaseICMS,
            decimal? baseIss, decimal? aliqIss, decimal? valorIss, decimal? baseIssrf, decimal? aliqIssrf, decimal? valorIssrf,
            decimal? baseIrrf, decimal? aliqIrrf, decimal? valorIrrf,
            decimal? aliqPisrf, decimal? valorPisrf, decimal? aliqCofinsrf, decimal? valorCofinsrf, decimal? aliqCsllrf, decimal? valorCsllrf, decimal? valorIcmsFrete, decimal? valorPisFrete, decimal? valorCofinsFrete,
            decimal? aliqInternaIcmsDestino, decimal? aliqPartIcmsDestino, decimal? valorPartIcmsOrigem, decimal? valorPartIcmsDestino, decimal? aliqFcp, decimal? valorFcp, int? modBaseST, decimal? aliqMVAST,
            decimal? baseICMSST, decimal? aliqICMSST, decimal? valorICMSST, decimal? aliqST, decimal? baseICMSSTRet, decimal? valorICMSSTRet, decimal? baseFCPSTRet, decimal? aliqFCPSTRet, decimal? valorFCPSTRet,
            decimal? aliqRedBaseICMSEfet, decimal? baseICMSEfet, decimal? aliqICMSEfet, decimal? valorICMSEfet, string cfop, string cst,
            bool isBalcao, decimal valorBruto, decimal valorFinanceiro, decimal valorLiquido)
        {
            // Any failure, including one from SaveChanges, is rethrown through
            // lancarExcecaoInnerException.
            try
            {
                // Every column is copied straight from its parameter with no check or computation
                // here, so tax bases, rates and values must already be calculated by the caller.
                // Nullable parameters may store null; reducaoBaseICMS, isBalcao and the three
                // valor totals are non-nullable and always get a value.
                PEDIDOITEM entityItem = new PEDIDOITEM
                {
                    IDEMP = idEmp,
                    IDPED = idPed,
                    IDSEQITEM = idSeqItem,
                    IDPROD = idProd,
                    IDEDICAO = idEdicao,
                    VOLUME = volume,
                    PRECOUNITARIOINICIAL = precoUnitarioInicial,
                    PRECOUNITARIO = precoUnitario,
                    QUANTIDADE = quantidade,
                    QUANTPRODUZIDA = quantidadeProduzida,
                    QUANTIDADEAFATURAR = quantidadeAFaturar,
                    CODSTATUSPROD = codStatusProd,
                    VALORDESCONTO = valorDesconto,
                    VALORFRETE = valorFrete,
                    VALORCLICHE = valorCliche,
                    IDLIBERARDESIGN = idLiberarDesign,
                    DATALIBERADESIGN = dataLiberarDesign,
                    DATALIBERAPRODUCAO = dataLiberaProducao,
                    IDNAT = idNat,
                    BASEPISCOFINS = basePisCofins,
                    ALIQPIS = aliqPis,
                    VALORPIS = valorPis,
                    ALIQCOFINS = aliqCofins,
                    VALORCOFINS = valorCofins,
                    BASEIPI = baseIpi,
                    ALIQIPI = aliqIpi,
                    VALORIPI = valorIpi,
                    CSTIPI = cstIpi,
                    CODENQUADRAMENTOIPI = codEnquadramentoIpi, 
                    BASEICMS=baseIcms,
                    ALIQICMS=aliqIcms,
                    VALORICMS=valorIcms,
                    REDUCAOBASEICMS= reducaoBaseICMS,             
                    BASEISS = baseIss,
                    ALIQISS = aliqIss,
                    VALORISS = valorIss,
                    BASEISSRF = baseIssrf,
                    ALIQISSRF = aliqIssrf,
                    VALORISSRF = valorIssrf,
                    BASEIRRF = baseIrrf,
                    ALIQIRRF = aliqIrrf,
                    VALORIRRF = valorIrrf,
                    ALIQPISRF = aliqPisrf,
                    VALORPISRF = valorPisrf,
                    ALIQCOFINSRF = aliqCofinsrf,
                    VALORCOFINSRF = valorCofinsrf,
                    ALIQCSLLRF = aliqCsllrf,
                    VALORCSLLRF = valorCsllrf,
                    VALORICMSFRETE = valorIcmsFrete,
                    VALORPISFRETE = valorPisFrete,
                    VALORCOFINSFRETE = valorCofinsFrete,
                    ALIQINTERNAICMSDESTINO = aliqInternaIcmsDestino,
                    ALIQPARTICMSDESTINO = aliqPartIcmsDestino,
                    VALORPARTICMSORIGEM = valorPartIcmsOrigem,
                    VALORPARTICMSDESTINO = valorPartIcmsDestino,
                    ALIQFCP = aliqFcp,
                    VALORFCP = valorFcp,
                    MODBASEST = modBaseST,
                    ALIQMVAST = aliqMVAST,
                    BASEICMSST = baseICMSST,
                    ALIQICMSST = aliqICMSST,
                    VALORICMSST = valorICMSST,
                    ALIQST = aliqST,
                    BASEICMSSTRET = baseICMSSTRet,
                    VALORICMSSTRET = valorICMSSTRet,
                    BASEFCPSTRET = baseFCPSTRet,
                    ALIQFCPSTRET = aliqFCPSTRet,
                    VALORFCPSTRET = valorFCPSTRet,
                    ALIQREDBASEICMSEFET = aliqRedBaseICMSEfet,
                    BASEICMSEFET = baseICMSEfet,
                    ALIQICMSEFET = aliqICMSEfet,
                    VALORICMSEFET = valorICMSEfet,
                    CFOP = cfop,
                    CST = cst,
                    ISBALCAO = isBalcao, 
                    VALORBRUTO = valorBruto,
                    VALORFINANCEIRO = valorFinanceiro,
                    VALORLIQUIDO = valorLiquido
                };
                ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Add(entityItem);
                // The entity is added through uNIPRODEntities and persisted by calling SaveChanges
                // on uNIPRODEntitiesModificacao; both names are kept as they stand when changing
                // this pair.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                

            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Retorna a PedidoItem com o idPed e idSeqItem passados como parametros
        /// </summary>
        /// <param name="idPed"></param>
        /// <param name="idSeqItem"></param>
        /// <returns>PedidoItem"</returns>
        private PEDIDOITEM getEntityPedidoItem(int idPed, int idSeqItem)
        {
            try
            {
                // Looks an item up by order id and item sequence; FirstOrDefault gives null when
                // no row matches, and if several matched only the first would be returned.
                PEDIDOITEM entityItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == idPed && row.IDSEQITEM == idSeqItem);
                return entityItem;
            }
            catch (Exception) { throw; }
        }
        /// <summary>
        /// Método responsável por atualiza a quantia a ser faturada de um peditemStatusPedidod
        /// </summary>
        /// <param name="idPed"></param>
        /// <param name="idSeqItem"></param>
        public void setPedidoItemUpdateQuantAFaturar(int idPed, int idSeqItem, decimal quantidadeAFaturar)
        {
            try
            {
                // A missing item is silently ignored: nothing is saved and no exception is raised.
                var itemStatusPedido = getEntityPedidoItem(idPed, idSeqItem);
                // The update and save happen only when the item exists.
                if (itemStatusPedido != null)
                {
                    itemStatusPedido.QUANTIDADEAFATURAR = quantidadeAFaturar;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
                
            }
            catch (Exception e){ throw Excecao.lancarExcecaoInnerException(e); }
        
        }
        /// <summary>
        /// Método responsável por atualiza o statusProd do cod do peditemStatusPedidod
        /// </summary>
        /// <param name="idPed"></param>
        /// <param name="idSeqItem"></param>
        public void setPedidoItemUpdateStatusProd(int idPed, int idSeqItem, string codStatusProd)
        {
            try
            {
                // As with the other single-item updates, an unknown idPed and idSeqItem pair
                // leaves the data unchanged without an error.
                var pedidoItem = getEntityPedidoItem(idPed, idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.CODSTATUSPROD = codStatusProd;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Atualiza o idLiberarDesign do PedidoItem
        /// </summary>
        /// <param name="idPed">Int</param>
        /// <param name="idSeqItem">Int</param>
        /// <param name="idLiberarDesign">Int</param>
        public void setPedidoItemUpdateIdLiberarDesign(int idPed, int idSeqItem, int idLiberarDesign)
        {
            try
            {
                // Only IDLIBERARDESIGN is changed here; DATALIBERADESIGN keeps its current value.
                // Use the overload with the date to set both together.
                var pedidoItem = getEntityPedidoItem(idPed, idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.IDLIBERARDESIGN = idLiberarDesign;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Atualiza o idLiberarDesign do PedidoItem e tambem a dataLiberarDesign
        /// </summary>
        /// <param name="idPed">Int</param>
        /// <param name="idSeqItem">Int</param>
        /// <param name="idLiberarDesign">Int</param>
        public void setPedidoItemUpdateIdLiberarDesign(int idPed, int idSeqItem, int idLiberarDesign, DateTime? dataLiberarDesign)
        {
            try
            {
                // Both fields are written in one save, so a null dataLiberarDesign clears the
                // stored date while the id is still set.
                var pedidoItem = getEntityPedidoItem(idPed, idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.IDLIBERARDESIGN = idLiberarDesign;
                    pedidoItem.DATALIBERADESIGN = dataLiberarDesign;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Atualiza o pedidoItem TAG DATALIBERAPRODUCAO
        /// </summary>
        /// <param name="idPed">Int</param>
        /// <param name="idSeqItem">Int</param>
        /// <param name="dataLiberaProducao">dateTimeNullable</param>
        public void updatePedidoItemDataLiberaProducao(int idPed, int idSeqItem, DateTime? dataLiberaProducao)
        {
            try
            {
                // A null dataLiberaProducao clears the stored production release date.
                var pedidoItem = getEntityPedidoItem(idPed, idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.DATALIBERAPRODUCAO = dataLiberaProducao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Atualiza o pedidoItem TAG IDEDICAO
        /// </summary>
        /// <param name="idPed">Int</param>
        /// <param name="idSeqItem">Int</param>
        /// <param name="idEdicao">Int</param>
        public void updatePedidoItemIdEdicao(int idPed, int idSeqItem, int idEdicao)
        {
            try
            {
                // Same lookup as getEntityPedidoItem, written inline; a missing item is skipped
                // without saving.
                var pedidoItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == idPed && row.IDSEQITEM == idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.IDEDICAO = idEdicao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Atualiza o pedidoItem TAG's VOLUME e QUANTIDADE
        /// </summary>
        /// <param name="idPed">Int</param>
        /// <param name="idSeqItem">Int</param>
        /// <param name="volume">Int</param>
        /// <param name="quantidade">Decimal</param>
        public void updatePedidoItemVolumeQuantidade(int idPed, int idSeqItem, int volume, decimal quantidade)
        {
            try
            {
                // VOLUME and QUANTIDADE are written together in one save, so they change as a pair
                // or not at all.
                var pedidoItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == idPed && row.IDSEQITEM == idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.VOLUME = volume;
                    pedidoItem.QUANTIDADE = quantidade;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Usado pela API de integração para atualizar o status de varios peditem que contem ordems de produção de uma ordem
        /// </summary>
        /// <param name="idOrdem"></param>
        /// <param name="codStatusProd"></param>
        public void updatePedidoItemCodStatusProdByIdOrdem(int idOrdem, string codStatusProd) 
        {
            // Only items whose status code is not "K" are touched. An item is picked when at least
            // one ORDEMRELAC row links it to idOrdem by IDPED and by NSEQITEM matched against
            // IDSEQITEM, so an item linked several times is still updated once.
            try
            {
			//Inner Join PEDIDO_ITEM AND ORDEM_RELAC
                var pedidoItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => row.CODSTATUSPROD != "K" && (ConexaoEntity.uNIPRODEntities.ORDEMRELAC.Count(relac => relac.IDORDEM == idOrdem && relac.IDPED == row.IDPED && relac.NSEQITEM == row.IDSEQITEM) > 0));
                // Where returns a query object, not null, so this block always runs; with no
                // matching items the loop does nothing and SaveChanges is still called.
                if (pedidoItem != null)
                {
                    // Enumerating the query is what sends it to the database; the new status is
                    // then set in memory on each tracked row and written by the single SaveChanges
                    // below.
                    foreach (var row in pedidoItem)
                        row.CODSTATUSPROD = codStatusProd;
                    // One SaveChanges for all rows, so every matched item gets the new status in
                    // the same call, or the call throws and goes through
                    // lancarExcecaoInnerException.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Sets the produced quantity of one item; a missing item is skipped and nothing is saved.
        /// </summary>
        public void updatePedidoItemQuantidadeProduzida(int idPed, int idSeqItem, decimal quantidadeProduzida)
        {
            try
            {
                var pedidoItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == idPed && row.IDSEQITEM == idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.QUANTPRODUZIDA = quantidadeProduzida;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Sets QUANTFATURARESTOQUE for one item; a missing item is skipped and nothing is saved.
        /// </summary>
        public void updatePedidoItemQuantidadeFaturarEstoque(int idPed, int idSeqItem, decimal quantidadeFaturarEstoque)
        {
            try
            {
                var pedidoItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == idPed && row.IDSEQITEM == idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.QUANTFATURARESTOQUE = quantidadeFaturarEstoque;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }

            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Writes the same QUANTIDADEAFATURAR column as setPedidoItemUpdateQuantAFaturar, with the
        /// same skip when the item does not exist.
        /// </summary>
        public void updatePedidoItemQuantidadeAFaturar(int idPed, int idSeqItem, decimal quantidadeAFaturar)
        {
            try
            {
                var pedidoItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == idPed && row.IDSEQITEM == idSeqItem);
                if (pedidoItem != null)
                {
                    pedidoItem.QUANTIDADEAFATURAR = quantidadeAFaturar;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }

        }
        /// <summary>
        /// Retorna a lista de pedidoitems com base no IdPed
        /// </summary>
        /// <param name="idPed"></param>
        /// <returns></returns>
        private List<PEDIDOITEM> getEntityPedidoItem(int idPed)
        {
            try
            {
                // Returns every item of the order as a list, empty when the order has none.
                var pedidoItems = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => row.IDPED == idPed).ToList();
                return pedidoItems;
            }
            catch (Exception) { throw; }
        }
        public void deletePedidoItemByIdPed(int idPed) 
        {
            try
            {
                // The list is materialised with ToList before removal, so RemoveRange gets a fixed
                // set; an order with no items gives an empty list and the save has nothing to
                // delete.
                var pedidoItems = getEntityPedidoItem(idPed);
                // The rows are read through uNIPRODEntities but removed through
                // uNIPRODEntitiesModificacao, so the entities must be ones that context can attach
                // and delete.
                ConexaoEntity.uNIPRODEntitiesModificacao.PEDIDOITEMs.RemoveRange(pedidoItems);
                // All items of the order are deleted in one SaveChanges.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
    }
}
