/*
 * Reads, inserts, updates and deletes order rows (PEDIDO) and reads order item rows (PEDIDOITEM)
 * through the Entity Framework model reached via ConexaoEntity, as one part of the partial class
 * DAOComercial. Reads go through uNIPRODEntities (and, for the sales total,
 * criarInstanciaUNIPRODEntities), while the insert, the field updates and the delete end with
 * SaveChanges on uNIPRODEntitiesModificacao. Every single-field update follows the same path:
 * getEntityPedido loads the order by IDPED, the method returns quietly when none exists, and
 * otherwise it sets the field and saves. Item reads pass each PEDIDOITEM through getPedidoItemPK
 * to build a BD_PedidoItem, while the script-import queries hand an unexecuted query to
 * preencherPedidoItemScript. Errors are mostly handed to Excecao helpers and the exception they
 * return is thrown; the two item getters wrap errors in a plain Exception with a message prefix
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Returns the production status id of the order whose IDPED equals idPed, or null when no
        /// order matches; the null check on row keeps a missing order from causing a
        /// NullReferenceException on row.IDSTATUSPROD.
        /// </summary>
        public Nullable<int> scalarPedidoStatusProdByIdPed(int idPed)
        {
            Nullable<int> returno;
            try
            {
                // FirstOrDefault makes a missing order yield null instead of an exception; if
                // several rows shared the IDPED, only the first would be read.
                var row = ConexaoEntity.uNIPRODEntities.PEDIDOes.FirstOrDefault(row1 => row1.IDPED == idPed);
                returno = row == null ? (int?)null : row.IDSTATUSPROD;
            }
            catch (Exception ex)
            {
                // Any failure, including one raised by the query, goes to
                // Excecao.lancarExcecaoInnerException, and callers receive the exception that
                // helper returns rather than the raw provider exception.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
            return returno;
        }

        /// <summary>
        /// Sums VALORLIQUIDO of orders for a sales report. The order's movement status must have
        /// RELCANCELADO equal to 0. An idVen of -1 means all sellers, and any other value means
        /// that one seller. The movement type's ISMOSTRARELVENDA must equal isMostraRelVenda. An
        /// isVendaFranquia of null drops the franchise filter, while true or false must match
        /// exactly.
        /// </summary>
        public decimal scalarPedidoValorTotalByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, Int32 idVen, bool isMostraRelVenda, Nullable<bool> isVendaFranquia)
        {
            try
            {
                // Both date bounds are inclusive and compared including the time part: with
                // dataFim at midnight of a day, an order issued at 10:00 that same day is
                // excluded. The context comes from criarInstanciaUNIPRODEntities, not from the
                // uNIPRODEntities property the other reads use.
                var query = ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOes.
                                            Where(row => row.STATUSMOV.RELCANCELADO == 0 && (idVen == -1 || row.IDVEN == idVen) && row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim &&
                                                         row.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda && (isVendaFranquia == null || row.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia)).
                                            Sum(row => row.VALORLIQUIDO);
                // Summing a nullable column over no rows gives null in LINQ to Entities, so the
                // coalesce turns an empty period into 0; for example, no matching orders between
                // the dates returns 0 rather than null.
                return query ?? 0;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #region INSERT

        /// <summary>
        /// Creates one PEDIDO from the given values and saves it. IDPED is supplied by the caller
        /// and is not generated here. Nothing here checks for an existing IDPED or validates the
        /// ids, so any rejection by the database surfaces from SaveChanges and is rethrown through
        /// Excecao.lancarExcecaoInnerException.
        /// </summary>
        public void insertPedido(int idEmp, int idPed, Nullable<int> idCliente, String numeroPed, string serie, string codFormaFiscal,
                                 string codStatusMov, Nullable<DateTime> dataCriacao, Nullable<DateTime> dataEmissao, Nullable<DateTime> dataSaida,
                                 Nullable<decimal> valorBruto, Nullable<decimal> valorLiquido, Nullable<decimal> valorFinanceiro, Nullable<decimal> valorAFaturar,
                                 Nullable<decimal> pesoBruto, Nullable<decimal> pesoLiquido, string ordemCompra, string pedidoFeitoPor, string infoProducao,
                                 string infoFaturamento, string infoEntrega, string codUsuario, Nullable<int> volume, int idNat, int idTipoMov, Nullable<int> idTra,
                                 Nullable<int> idCarro, Nullable<int> idVen, Nullable<int> idCondPag, Nullable<int> idStatusProd, Nullable<int> idTipoPrazo,
                                 Nullable<int> idStatusSuframa, String textoSuframa, Nullable<bool> temIncentivoPis, Nullable<bool> temIncentivoCofins,
                                 Nullable<bool> temIncentivoIpi, Nullable<bool> temIncentivoIcms, Nullable<bool> isBalcao, Nullable<bool> isFreteFob,
                                 Nullable<bool> isLiberadoFaturar, string dispositivoLegal, Nullable<bool> isIPIBalcaoSuspenso)
        {
            try
            {
                PEDIDO linha = new PEDIDO{
                                    IDEMP = idEmp,
                                    IDPED = idPed,
                                    IDCLIENTE = idCliente,
                                    NUMEROPED = numeroPed,
                                    SERIE = serie,
                                    CODFORMAFISCAL = codFormaFiscal,
                                    CODSTATUSMOV = codStatusMov,
                                    DATACRIACAO = dataCriacao,
                                    DATAEMISSAO = dataEmissao,
                                    DATASAIDA = dataSaida,
                                    VALORBRUTO = valorBruto,
                                    VALORLIQUIDO = valorLiquido,
                                    VALORFINANCEIRO = valorFinanceiro,
                                    VALORAFATURAR = valorAFaturar,
                                    PESOBRUTO = pesoBruto,
                                    PESOLIQUIDO = pesoLiquido,
                                    ORDEMCOMPRA = ordemCompra,
                                    PEDIDOFEITOPOR = pedidoFeitoPor,
                                    INFOPRODUCAO = infoProducao,
                                    INFOFATURAMENTO = infoFaturamento,
                                    INFOENTREGA = infoEntrega,
                                    CODUSUARIO = codUsuario,
                                    VOLUME = volume,
                                    IDNAT = idNat,
                                    IDTIPOMOV = idTipoMov,
                                    IDTRA = idTra,
                                    IDCARRO = idCarro,
                                    IDVEN = idVen,
                                    IDCONDPAG = idCondPag,
                                    IDSTATUSPROD = idStatusProd,
                                    IDTIPOPRAZO = idTipoPrazo,
                                    IDSTATUSSUFRAMA = idStatusSuframa,
                                    TEXTOSUFRAMA = textoSuframa,
                                    TEMINCENTIVOPIS = temIncentivoPis,
                                    TEMINCENTIVOCOFINS = temIncentivoCofins,
                                    TEMINCENTIVOIPI = temIncentivoIpi,
                                    TEMINCENTIVOICMS = temIncentivoIcms,
                                    ISBALCAO = isBalcao,
                                    ISFRETEFOB = isFreteFob,
                                    ISLIBERADOFATURAR = isLiberadoFaturar,
                                    DISPOSITIVOLEGAL = dispositivoLegal,
                                    ISIPIBALCAOSUSPENSO = isIPIBalcaoSuspenso
                                };
                // Add only marks the row for insertion; nothing reaches the database until the
                // SaveChanges call on the next line.
                ConexaoEntity.uNIPRODEntities.PEDIDOes.Add(linha);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }            
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// Returns the PEDIDO whose IDPED equals idPed, or null when none exists. Every update
        /// method and the delete depend on it. The bare rethrow keeps the original exception
        /// unchanged and leaves the wrapping to those callers.
        /// </summary>
        private PEDIDO getEntityPedido(int idPed)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.PEDIDOes.FirstOrDefault(row => row.IDPED == idPed);

            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Sets DATASAIDA of one order. In this setter and the similar ones below, a missing order
        /// is ignored with no exception and no save, so a caller cannot tell from the call whether
        /// a row changed.
        /// </summary>
        public void setPedidoUpdateDataSaida(int idPed, DateTime dataSaida)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.DATASAIDA = dataSaida;
                    // SaveChanges persists the value set on the entity loaded by getEntityPedido;
                    // without it the change would stay only in memory.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Replaces IDTRA with idTra. The parameter is a non-nullable int, so this method cannot
        /// set the column back to null.
        /// </summary>
        public void setPedidoUpdateIdTra(int idPed, int idTra)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.IDTRA = idTra;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Replaces IDTIPOPRAZO. As with IDTRA, a missing order is skipped and null cannot be
        /// written through this method.
        /// </summary>
        public void setPedidoUpdateIdTipoPrazo(int idPed, int idTipoPrazo)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.IDTIPOPRAZO = idTipoPrazo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Writes IDSTATUSPROD directly with the given value. This is the same column that
        /// scalarPedidoStatusProdByIdPed reads back.
        /// </summary>
        public void setPedidoUpdateIdstatusProd(int idPed, int idstatusProd)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.IDSTATUSPROD = idstatusProd;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Sets ISLIBERADOFATURAR. The column takes null through insertPedido, but this setter
        /// always stores true or false.
        /// </summary>
        public void setPedidoUpdateIsLiberadoFaturar(int idPed, bool isLiberadoFaturar)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.ISLIBERADOFATURAR = isLiberadoFaturar;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Sets ISBALCAO on the order row only; the ISBALCAO held by each item row, copied in
        /// getPedidoItemPK, is left as it is.
        /// </summary>
        public void setPedidoUpdateIsBalcao(int idPed, bool isBalcao)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.ISBALCAO = isBalcao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Overwrites only INFOFATURAMENTO, and a null argument stores null.
        /// setPedidoUpdateInformacoes writes this same column together with two others.
        /// </summary>
        public void setPedidoUpdateInfoFatura(int idPed, string infoFaturamento)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.INFOFATURAMENTO = infoFaturamento;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Sets CODSTATUSMOV. getPedidoItemScriptByEstoqueAFaturar selects only items whose order
        /// has CODSTATUSMOV "A", so this value decides whether an order's items appear there.
        /// </summary>
        public void setPedidoUpdateCodStatusMov(int idPed, string codStatusMov)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.CODSTATUSMOV = codStatusMov;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Sets VALORAFATURAR on its own; nothing here checks it against VALORLIQUIDO or the other
        /// totals.
        /// </summary>
        public void setPedidoUpdateValorAFaturar(int idPed, decimal valorAFaturar)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.VALORAFATURAR = valorAFaturar;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Overwrites all three text fields in one save, so passing null for any of them clears it.
        /// To change one field and leave the others as they are, use a single-field setter such as
        /// setPedidoUpdateInfoFatura.
        /// </summary>
        public void setPedidoUpdateInformacoes(int idPed, string infoEntrega, string infoProducao, string infoFaturamento)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.INFOENTREGA = infoEntrega;
                    linha.INFOPRODUCAO = infoProducao;
                    linha.INFOFATURAMENTO = infoFaturamento;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Writes the SUFRAMA text and all four incentive flags in one save, each as true or false
        /// even though insertPedido accepts nulls. The parameter order here is IPI, ICMS, PIS,
        /// COFINS, while insertPedido uses PIS, COFINS, IPI, ICMS, so callers passing by position
        /// must keep the two apart.
        /// </summary>
        public void setPedidoUpdateSuframa(int idPed, string textoSuframa, bool temIncentivoIPI, bool temIncentivoICMS, bool temIncentivoPIS, bool temIncentivoCOFINS)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.TEXTOSUFRAMA = textoSuframa;
                    linha.TEMINCENTIVOIPI = temIncentivoIPI;
                    linha.TEMINCENTIVOICMS = temIncentivoICMS;
                    linha.TEMINCENTIVOPIS = temIncentivoPIS;
                    linha.TEMINCENTIVOCOFINS = temIncentivoCOFINS;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Calls StatusProdPedido mapped on uNIPRODEntitiesModificacao with idPed, forwarding a
        /// null idPed as it is, plus the two fixed arguments 1 and 0. No entity is loaded and
        /// SaveChanges is not called, because the work is done inside that database call.
        /// </summary>
        public void updatePedidoStatusProdProcedureByIdPed(Nullable<int> idPed)
        {
            try
            {
                ConexaoEntity.uNIPRODEntitiesModificacao.StatusProdPedido(idPed, 1, 0);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets VALORBRUTO. This method and the two below each run their own SaveChanges, so
        /// updating all three totals takes three saves, and an error on a later one leaves the
        /// earlier values already stored.
        /// </summary>
        public void updatePedidoValorBrutoByIdPed(Int32 idPed, decimal valorBruto)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.VALORBRUTO = valorBruto;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Sets VALORFINANCEIRO; as in the other setters, an order that does not exist is skipped.
        /// </summary>
        public void updatePedidoValorFinanceiroByIdPed(Int32 idPed, decimal valorFinanceiro)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.VALORFINANCEIRO = valorFinanceiro;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }

        /// <summary>
        /// Sets VALORLIQUIDO, the column summed by scalarPedidoValorTotalByPeriodoIdVenMostraRel,
        /// so a change here changes that report total.
        /// </summary>
        public void updatePedidoValorLiquidoByIdPed(Int32 idPed, decimal valorLiquido)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                if (linha != null)
                {
                    linha.VALORLIQUIDO = valorLiquido;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }
        
        #endregion

        #region DELETE

        /// <summary>
        /// Removes the order whose IDPED equals idPed. Unlike the setters, there is no null check:
        /// when no order exists, Remove receives null, which DbSet rejects with an
        /// ArgumentNullException that is then rethrown through Excecao.lancarExcecaoInnerException.
        /// </summary>
        public void deletePedidoByIdPed(Int32 idPed)
        {
            try
            {
                PEDIDO linha = getEntityPedido(idPed);
                ConexaoEntity.uNIPRODEntitiesModificacao.PEDIDOes.Remove(linha);   
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex) { throw Excecao.lancarExcecaoInnerException(ex); }
        }
        #endregion

        #region PEDIDOITEM

        /// <summary>
        /// Copies a PEDIDOITEM entity into a new BD_PedidoItem column by column, and null input
        /// gives null output. It does no database access. Both item getters depend on it, so a
        /// column added to the model appears in their results only once it is also added to this
        /// initializer.
        /// </summary>
        public BD_PedidoItem getPedidoItemPK(PEDIDOITEM pedidoEntity)
        {
            BD_PedidoItem returno = null;
            if (pedidoEntity != null)
            {
                returno = new BD_PedidoItem
                {
                    IDEMP = pedidoEntity.IDEMP,
                    IDPED = pedidoEntity.IDPED,
                    IDSEQITEM = pedidoEntity.IDSEQITEM,
                    IDPROD = pedidoEntity.IDPROD,
                    IDEDICAO = pedidoEntity.IDEDICAO,
                    VOLUME = pedidoEntity.VOLUME,
                    PRECOUNITARIOINICIAL = pedidoEntity.PRECOUNITARIOINICIAL,
                    PRECOUNITARIO = pedidoEntity.PRECOUNITARIO,
                    QUANTIDADE = pedidoEntity.QUANTIDADE,
                    QUANTPRODUZIDA = pedidoEntity.QUANTPRODUZIDA,
                    QUANTFATURARESTOQUE = pedidoEntity.QUANTFATURARESTOQUE,
                    QUANTIDADEAFATURAR = pedidoEntity.QUANTIDADEAFATURAR,
                    CODSTATUSPROD = pedidoEntity.CODSTATUSPROD,
                    VALORDESCONTO = pedidoEntity.VALORDESCONTO,
                    VALORFRETE = pedidoEntity.VALORFRETE,
                    VALORCLICHE = pedidoEntity.VALORCLICHE,
                    IDLIBERARDESIGN = pedidoEntity.IDLIBERARDESIGN,
                    DATALIBERADESIGN = pedidoEntity.DATALIBERADESIGN,
                    DATALIBERAPRODUCAO = pedidoEntity.DATALIBERAPRODUCAO,
                    IDNAT = pedidoEntity.IDNAT,
                    BASEPISCOFINS = pedidoEntity.BASEPISCOFINS,
                    ALIQPIS = pedidoEntity.ALIQPIS,
                    VALORPIS = pedidoEntity.VALORPIS,
                    ALIQCOFINS = pedidoEntity.ALIQCOFINS,
                    VALORCOFINS = pedidoEntity.VALORCOFINS,
                    BASEIPI = pedidoEntity.BASEIPI,
                    ALIQIPI = pedidoEntity.ALIQIPI,
                    VALORIPI = pedidoEntity.VALORIPI,
                    BASEICMS = pedidoEntity.BASEICMS,
                    ALIQICMS = pedidoEntity.ALIQICMS,
                    VALORICMS = pedidoEntity.VALORICMS,
                    MODBASEST = pedidoEntity.MODBASEST,
                    ALIQMVAST = pedidoEntity.ALIQMVAST,
                    BASEICMSST = pedidoEntity.BASEICMSST,
                    ALIQICMSST = pedidoEntity.ALIQICMSST,
                    VALORICMSST = pedidoEntity.VALORICMSST,
                    BASEISS = pedidoEntity.BASEISS,
                    ALIQISS = pedidoEntity.ALIQISS,
                    VALORISS = pedidoEntity.VALORISS,
                    BASEISSRF = pedidoEntity.BASEISSRF,
                    ALIQISSRF = pedidoEntity.ALIQISSRF,
                    VALORISSRF = pedidoEntity.VALORISSRF,
                    BASEIRRF = pedidoEntity.BASEIRRF,
                    ALIQIRRF = pedidoEntity.ALIQIRRF,
                    VALORIRRF = pedidoEntity.VALORIRRF,
                    VALORICMSFRETE = pedidoEntity.VALORICMSFRETE,
                    VALORPISFRETE = pedidoEntity.VALORPISFRETE,
                    VALORCOFINSFRETE = pedidoEntity.VALORCOFINSFRETE,
                    ALIQINTERNAICMSDESTINO = pedidoEntity.ALIQINTERNAICMSDESTINO,
                    ALIQPARTICMSDESTINO = pedidoEntity.ALIQPARTICMSDESTINO,
                    VALORPARTICMSORIGEM = pedidoEntity.VALORPARTICMSORIGEM,
                    VALORPARTICMSDESTINO = pedidoEntity.VALORPARTICMSDESTINO,
                    ALIQFCP = pedidoEntity.ALIQFCP,
                    VALORFCP = pedidoEntity.VALORFCP,
                    ISBALCAO = pedidoEntity.ISBALCAO,
                    ALIQST = pedidoEntity.ALIQST,
                    BASEICMSSTRET = pedidoEntity.BASEICMSSTRET,
                    VALORICMSSTRET = pedidoEntity.VALORICMSSTRET,
                    BASEFCPSTRET = pedidoEntity.BASEFCPSTRET,
                    ALIQFCPSTRET = pedidoEntity.ALIQFCPSTRET,
                    VALORFCPSTRET = pedidoEntity.VALORFCPSTRET,
                    ALIQREDBASEICMSEFET = pedidoEntity.ALIQREDBASEICMSEFET,
                    BASEICMSEFET = pedidoEntity.BASEICMSEFET,
                    ALIQICMSEFET = pedidoEntity.ALIQICMSEFET,
                    VALORICMSEFET = pedidoEntity.VALORICMSEFET,
                    CFOP = pedidoEntity.CFOP,
                    CST = pedidoEntity.CST,
                    ALIQPISRF = pedidoEntity.ALIQPISRF,
                    VALORPISRF = pedidoEntity.VALORPISRF,
                    ALIQCOFINSRF = pedidoEntity.ALIQCOFINSRF,
                    VALORCOFINSRF = pedidoEntity.VALORCOFINSRF,
                    ALIQCSLLRF = pedidoEntity.ALIQCSLLRF,
                    VALORCSLLRF = pedidoEntity.VALORCSLLRF,
                    REDUCAOBASEICMS = pedidoEntity.REDUCAOBASEICMS,
                    VALORBRUTO = pedidoEntity.VALORBRUTO,
                    VALORFINANCEIRO = pedidoEntity.VALORFINANCEIRO,
                    VALORLIQUIDO = pedidoEntity.VALORLIQUIDO
                };
            }
            return returno;
        }

		/// <summary>
		/// Finds one item by order id and item sequence. It returns null when nothing matches,
		/// because getPedidoItemPK maps a null entity to null.
		/// </summary>
		public BD_PedidoItem getPedidoItemByIdpedNseqitem(Int32 idPed, Int32 idSeqItem)
        {
            // Errors here are wrapped in a new Exception whose message names the method and
            // appends the original message, with the original kept as InnerException, instead of
            // going through the Excecao helpers.
            try
            {
                PEDIDOITEM entityPedidoItem = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.FirstOrDefault(row => row.IDPED == idPed && row.IDSEQITEM == idSeqItem);
                return getPedidoItemPK(entityPedidoItem);
            }
            catch (Exception ex) { throw new Exception("- erro ao obter ItemPed por idPed/Nseq (DAOComercial): " + ex.Message, ex); }
        }

        /// <summary>
        /// Returns every item of an order as a BD_PedidoItem, in the order the database returns
        /// them. An order with no items, or an unknown idPed, gives an empty list rather than null.
        /// </summary>
        public List<BD_PedidoItem> getPedidoItemByIdped(Int32 idPed)
        {
            try
            {
                List<BD_PedidoItem> listReturn = new List<BD_PedidoItem>();
                // ToList runs the query and loads the entities before mapping, so getPedidoItemPK
                // works on in-memory objects rather than inside an open query.
                List<PEDIDOITEM> listPedidoItemEntity = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => row.IDPED == idPed).ToList();
                foreach (PEDIDOITEM objImpos in listPedidoItemEntity) { listReturn.Add(getPedidoItemPK(objImpos)); }
                return listReturn;
            }
            catch (Exception ex) { throw new Exception("- erro ao obter ItemPedido por idPed (DAOComercial): " + ex.Message, ex); }
        }       

        /// <summary>
        /// Esse método verifica se existe itens do pedido que estão sendo produzidos para aquela edição
        /// </summary>
        public Int32 scalarPedidoItemCountByEdicaoEmProducao(Int32 idEdicao)
        {
            try
            {
                // Count is translated to a single SQL COUNT over items of the edition whose
                // CODSTATUSPROD is exactly "J"; a result of 0 means no such item.
                return ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => row.IDEDICAO == idEdicao && row.CODSTATUSPROD == "J").Count();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region IMPORTACAOSCRIPT

        /// <summary>
        /// Builds the query for all items of an order and passes it, still unexecuted, to
        /// preencherPedidoItemScript, which returns the SC_PedidoItem list. Errors here go through
        /// Excecao.lancarExcecao rather than the InnerException variant used by the order methods.
        /// </summary>
        public List<SC_PedidoItem> getPedidoItemScriptByIdPed(Int32 idPed)
        {
            try
            {
                var query = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => row.IDPED == idPed);
                return preencherPedidoItemScript(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Selects items of one product and edition whose order has CODSTATUSMOV "A" and that have
        /// at least one ZNTEstoque row, where that row's IDMOV matches the item's IDPED and its
        /// NSEQITMMOV matches the item's IDSEQITEM.
        /// </summary>
        public List<SC_PedidoItem> getPedidoItemScriptByEstoqueAFaturar(int idProd, Int32 idEdicao)
        {
            try
            {
                // The ZNTEstoque condition is a correlated subquery in the same LINQ expression,
                // so the whole filter becomes one SQL statement. Count() > 0 acts as an existence
                // test, so an item with several stock rows still appears once.
                var query = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => row.IDPROD == idProd  && row.IDEDICAO == idEdicao && row.PEDIDO.CODSTATUSMOV == "A"
                                                                                &&  ConexaoEntity.uNIPRODEntities.ZNTEstoque.Where(est => est.IDMOV == row.IDPED &&  est.NSEQITMMOV == row.IDSEQITEM).Count() > 0);
                // The query is deferred, and any execution triggered inside
                // preencherPedidoItemScript happens within this try, so those errors also reach
                // the catch below.
                return preencherPedidoItemScript(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

    }
}
