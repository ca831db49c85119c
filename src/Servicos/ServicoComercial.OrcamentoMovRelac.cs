/*
 * Service-layer half of ServicoComercial for orçamentos, their items and the links between
 * movements (MovRelac), built mostly as thin wrappers that forward each call to the shared
 * dAOComercial instance and hand its result back unchanged. DAO errors are caught and rethrown in
 * one of three ways: through Excecao.lancarExcecao, through Excecao.lancarExcecaoInnerException,
 * or as a new Exception whose message names the operation and keeps the original as
 * InnerException. A few methods add logic of their own. The vencidos list is narrowed in memory to
 * the companies the caller allows, items and movement links are assembled into RL_ objects by
 * extra per-row lookups, and the shorter insertOrcamentoItem overloads fill zeros for the values
 * they do not take. A linked movement id is resolved by trying an orçamento first, then a pedido,
 * then a nota.
 */
using CamadaDados.Modelos;

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CamadaDados.DAO;
using System.Transactions;

namespace CamadaDados.Servicos
{
    public partial class ServicoComercial
    {
        /// <summary>
        /// Cria lista SC_Orcamento de vencidos 
        /// SELECT  DISTINCT TOP  50 [Id Orçamento], ID EMP as idEmp, cod_cli as codEmp, nome_cli, nomevend, Número, DT_EMISSAO 
        /// FROM [Vw_NEW_Orçamentos (CDX)] 
        /// WHERE 
        /// DT_EMISSAO BETWEEN '18-03-2014' AND GETDATE() 
        /// AND cod_StaMov = 'OR' 
        /// ORDER BY DT_EMISSAO DESC 
        /// </summary>
        /// <returns name="List SC_Orcamento"></returns>
        #region getOrcamentoScriptByVencidos
        public List<SC_Orcamento> getOrcamentoScriptByVencidos(DateTime dataMaximaEmissao, List<BD_Empresa> listaEmpresaValida)
        {
            // The work runs in two steps in a fixed order. The DAO first returns the expired
            // orçamentos for the given date with no company restriction, and then the rows are
            // narrowed in memory to the companies in listaEmpresaValida. The company rule is never
            // sent to the query, so every row the DAO returns is loaded before any is discarded.
            try
            {
                // dataMaximaEmissao is passed through untouched; how it bounds the emission date
                // is decided entirely inside the DAO call.
                List<SC_Orcamento> listSC_Orcamento = dAOComercial.getOrcamentoScriptByVencidos(dataMaximaEmissao);
                // The variable is reassigned to the filtered copy. An empty listaEmpresaValida
                // yields an empty result, and a null one fails inside the filter; that failure is
                // rethrown by the filter's catch and then again by the catch below.
                listSC_Orcamento = filtraEmpresaOrcamentoScript(listSC_Orcamento, listaEmpresaValida);
                // Row order is whatever the DAO produced, because the filter keeps surviving rows
                // in their original sequence.
                return listSC_Orcamento;
            }
            catch (Exception ex)
            {
                // The caller receives whatever exception Excecao.lancarExcecao builds from the
                // original, not the raw DAO or LINQ exception, so callers should catch on that
                // basis.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        /// <summary>
        /// Keeps only the script rows whose IDEMP matches the IDEMP of some company in
        /// listaEmpresaValida. Example: with allowed companies IDEMP 1 and 3, rows with IDEMP 1, 2,
        /// 3, 1 come back as the rows with 1, 3, 1, in that order.
        /// </summary>
        private List<SC_Orcamento> filtraEmpresaOrcamentoScript(List<SC_Orcamento> listaSC_Orcamento, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // The allowed ids are projected once so the per-row predicate tests plain ints.
                // Duplicate companies in the input do no harm, because only membership is checked.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // List.Contains is a linear scan, so the cost is the number of rows times the
                // number of allowed companies. A row whose IDEMP appears nowhere is dropped with
                // no error. ToList materialises a new list rather than a lazy query.
                listaSC_Orcamento = listaSC_Orcamento.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();

                // The returned list is a new object; the caller's original list is not modified,
                // only this method's parameter variable is reassigned.
                return listaSC_Orcamento;
            }
            catch (Exception ex)
            {
                // Failures here, such as a null list argument, go through Excecao.lancarExcecao,
                // so callers that already wrap this method see that exception rethrown a second
                // time.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Applies the same company rule as filtraEmpresaOrcamentoScript to RL_Orcamento rows,
        /// matched on their own IDEMP. If the rule for which companies count as valid changes, both
        /// filters must change together, or the script lists and the relation lists will disagree.
        /// </summary>
        private List<RL_Orcamento> filtraEmpresaOrcamentoRel(List<RL_Orcamento> listaRL_Orcamento, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // An empty listaEmpresaValida gives an empty id list, so every RL_Orcamento row is
                // filtered out.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Rows keep their relative order; a linear Contains per row makes the cost the
                // rows times the allowed companies.
                listaRL_Orcamento = listaRL_Orcamento.Where(row => listaIdEmp.Contains(row.IDEMP)).ToList();

                // A fresh list is returned, and the list object the caller passed in stays as it
                // was.
                return listaRL_Orcamento;
            }
            catch (Exception ex)
            {
                // The exception from the projection or the filter is passed to
                // Excecao.lancarExcecao and the result is thrown.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Verifica se orcamento (idorc) está aprovado, pois o que está em 
        /// aguardando aprovação tem flag 0.
        /// </summary>
        /// <param name="idOrc"></param>
        /// <returns name="bool?"></returns>
        #region scalarOrcamentoIsAprovadoByIdOrc
        public bool? scalarOrcamentoIsAprovadoByIdOrc (int idOrc)
        {
            // The nullable bool comes straight from the DAO, so callers must handle null as a
            // separate case from false rather than treating a missing value as not approved.
            try
            {
                return dAOComercial.scalarOrcamentoIsAprovadoByIdOrc(idOrc);
            }
            catch (Exception ex)
            {
                // Errors reach the caller only through Excecao.lancarExcecao; no default value is
                // returned on failure.
                throw Excecao.lancarExcecao(ex);
            }
            
        }
        #endregion

        /// <summary>
        /// Obtém idCondPag por idOrc 
        /// </summary>
        /// <param name="idOrc"></param>
        /// <returns name="int?"></returns>
        #region scalarOrcamentoIdCondPagByIdOrc
        public int? scalarOrcamentoIdCondPagByIdOrc(int idOrc)
        {
            // The nullable idCondPag is passed back as is, so callers that need a payment
            // condition must check HasValue before using it.
            try
            {
                return dAOComercial.scalarOrcamentoIdCondPagByIdOrc(idOrc);
            }
            catch (Exception ex)
            {
                // DAO failures are rethrown through Excecao.lancarExcecao rather than turned into
                // a null result, so a null always comes from the DAO itself.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        /// <summary>
        /// Obtém flag cancelado RL por idOrc 
        /// </summary>
        /// <param name="idOrc"></param>
        /// <returns name="int?"></returns>
        #region scalarOrcamentoRelCanceladoByIdOrc
        public int? scalarOrcamentoRelCanceladoByIdOrc(int idOrc)
        {
            // Returns the cancelled flag as an int?, not a bool, so callers compare it against the
            // DAO's integer values and must allow for null.
            try
            {
                return dAOComercial.scalarOrcamentoRelCanceladoByIdOrc(idOrc);
            }
            catch (Exception ex)
            {
                // As in the other scalar readers, failures surface as exceptions, never as a null
                // flag.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region insertOrcamento
        /// <summary>
        /// Insere um Orcamento.
        /// </summary>
        public void insertOrcamento(int idEmp, 
                                    Int32 idOrc, 
                                    System.Nullable<int> idCliente, 
                                    string idClienteAlvo, 
                                    string numeroOrc, 
                                    string serie, 
                                    string codFormaFiscal, 
                                    string codStatusMov,  
                                    System.Nullable<DateTime> dataCriacao, 
                                    System.Nullable<DateTime> dataEmissao, 
                                    System.Nullable<DateTime> dataSaida, 
                                    System.Nullable<decimal> valorBruto, 
                                    System.Nullable<decimal> valorLiquido, 
                                    System.Nullable<decimal> valorFinanceiro, 
                                    System.Nullable<decimal> valorAFaturar, 
                                    System.Nullable<decimal> pesoBruto, 
                                    System.Nullable<decimal> pesoLiquido, 
                                    string ordemCompra, 
                                    string pedidoFeitoPor, 
                                    string infoProducao, 
                                    string infoFaturamento, 
                                    string infoEntrega, 
                                    string codUsuario, 
                                    System.Nullable<int> volume, 
                                    Int32 idNat, 
                                    Int32 idTipoMov, 
                                    System.Nullable<int> idTra, 
                                    System.Nullable<int> idCarro, 
                                    System.Nullable<int> idVen, 
                                    System.Nullable<int> idCondPag, 
                                    System.Nullable<int> idTipoPrazo, 
                                    System.Nullable<int> idStatusSuframa, 
                                    string textoSuframa,
                                    System.Nullable<bool> temIncentivoPis,
                                    System.Nullable<bool> temIncentivoCofins,
                                    System.Nullable<bool> temIncentivoIpi,
                                    System.Nullable<bool> temIncentivoIcms,
                                    System.Nullable<bool> isBalcao,
                                    System.Nullable<bool> isFreteFob,
                                    System.Nullable<bool> isAdiantamento,
                                    string dispositivoLegal,
                                    System.Nullable<bool> isIPIBalcaoSuspenso)
        {
            // All 42 arguments go to the DAO positionally, in the order they are received. Many
            // neighbours share a type (runs of strings, nullable decimals and nullable bools), so
            // two swapped arguments still compile and would be stored in each other's columns.
            // Note that idCliente and idClienteAlvo are both accepted; preencheRLMovRelac later
            // falls back from IDCLIENTE to IDCLIENTEALVO.
            try
            {
                // The value order here is valorBruto, valorLiquido, valorFinanceiro, which differs
                // from the last insertOrcamentoItem overload, where it is valorBruto,
                // valorFinanceiro, valorLiquido; keep this in mind when passing values from one to
                // the other.
                dAOComercial.insertOrcamento(idEmp, 
                                            idOrc, 
                                            idCliente, 
                                            idClienteAlvo, 
                                            numeroOrc, 
                                            serie, 
                                            codFormaFiscal, 
                                            codStatusMov, 
                                            dataCriacao, 
                                            dataEmissao, 
                                            dataSaida, 
                                            valorBruto, 
                                            valorLiquido, 
                                            valorFinanceiro, 
                                            valorAFaturar, 
                                            pesoBruto, 
                                            pesoLiquido, 
                                            ordemCompra, 
                                            pedidoFeitoPor, 
                                            infoProducao, 
                                            infoFaturamento, 
                                            infoEntrega, 
                                            codUsuario, 
                                            volume, 
                                            idNat, 
                                            idTipoMov, 
                                            idTra, 
                                            idCarro, 
                                            idVen, 
                                            idCondPag, 
                                            idTipoPrazo,
                                            idStatusSuframa,
                                            textoSuframa,
                                            temIncentivoPis,
                                            temIncentivoCofins,
                                            temIncentivoIpi,
                                            temIncentivoIcms,
                                            isBalcao,
                                            isFreteFob,
                                            isAdiantamento,
                                            dispositivoLegal,
                                            isIPIBalcaoSuspenso);
            }
            catch (Exception ex)
            {
                // Any insert failure, including a rejected key or constraint, is rethrown via
                // Excecao.lancarExcecao; nothing is retried or rolled back at this level.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region setOrcamentoUpdateInformacoes
        /// <summary>
        /// Atualiza informações infoEntrega, infoProducao, infoFaturamento de um orçamento selecionado
        /// </summary>
        public void setOrcamentoUpdateInformacoes(Int32 idOrc, string infoEntrega, string infoProducao, string infoFaturamento)
        {
            // The parameters come in the order infoEntrega, infoProducao, infoFaturamento, unlike
            // insertOrcamento, which takes infoProducao, infoFaturamento, infoEntrega. All three
            // are strings, so a mix-up compiles and swaps the texts silently.
            try
            {
                // The three texts are forwarded as given; this method does not check for null or
                // empty values, so it is the DAO that decides what they mean.
                dAOComercial.setOrcamentoUpdateInformacoes(idOrc, infoEntrega, infoProducao, infoFaturamento);
            }
            catch (Exception ex)
            {
                // Unlike most methods here, this wraps the failure in a plain Exception. The
                // message prefix names the operation and appends the original message, and the
                // original exception stays reachable as InnerException.
                throw new Exception("- erro ao atualizar orcamento infomações (ServicoComercial): " + ex.Message, ex);
            }
        }
        #endregion

        #region setOrcamentoUpdateIsAdiantamento
        /// <summary>
        /// Atualiza flag isAdiantamento de um orçamento selecionado
        /// </summary>
        public void setOrcamentoUpdateIsAdiantamento(Int32 idOrc, bool isAdiantamento)
        {
            // Only the isAdiantamento flag is touched. The same flag can also be set at creation
            // through insertOrcamento's isAdiantamento argument.
            try
            {
                dAOComercial.setOrcamentoUpdateIsAdiantamento(idOrc, isAdiantamento);
            }
            catch (Exception ex)
            {
                // The failure is wrapped the same way as in setOrcamentoUpdateInformacoes: a
                // prefixed message plus the original as InnerException.
                throw new Exception("- erro ao atualizar orcamento isAdiantamento (ServicoComercial): " + ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Atualiza codStatusMov de um orçamento selecionado
        /// </summary>
        #region setOrcamentoUpdateCodStatusMov
        public void setOrcamentoUpdateCodStatusMov(Int32 idOrc, string codStatusMov)
        {
            // codStatusMov is forwarded unchecked. The same status code is later read back by
            // preencheRLMovRelac as CODSTATUSMOV, and for notas it is also used to look up the
            // status record.
            try
            {
                dAOComercial.setOrcamentoUpdateCodStatusMov(idOrc, codStatusMov);
            }
            catch (Exception ex)
            {
                // Unlike the two updates above, this one rethrows through Excecao.lancarExcecao
                // instead of building a prefixed Exception.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region deleteOrcamentoByIdOrc
        /// <summary>
        /// Apaga um orcamento selecionado pelo idOrc.
        /// </summary>
        public void deleteOrcamentoByIdOrc(Int32 idOrc)
        {
            // This is a single DAO call that opens no transaction. Items are removed by the
            // separate deleteOrcamentoItemByIdOrc, so a caller that removes both must sequence and
            // coordinate the two calls itself.
            try
            {
                dAOComercial.deleteOrcamentoByIdOrc(idOrc);
            }
            catch (Exception ex)
            {
                // A failure during the delete is rethrown through Excecao.lancarExcecao; this
                // method does not confirm whether any row was affected.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region getOrcamentoItemRelByIdOrc
        /// <summary>
        /// SELECT * FROM BD_Orcamento BD
        /// INNER JOIN BD_Produto BDp ON  BD.idprod = BDp.idprod 
        /// INNER JOIN BD_Edicao BDe on BD.IdEdicao = BDe.IdEdicao
        /// WHERE BD.IDEMP = @IDEMP AND BDp.idEmp = @IDEMP AND BD.IDORC = @IDORC
        /// </summary>
        /// <param name="idOrc"></param>
        /// <param name="listaTabelas"></param>
        /// <returns></returns>
        public List<RL_OrcamentoItem> getOrcamentoItemRelByIdOrc(Int32 idOrc, List<RL_OrcamentoItem.TABELAS> listaTabelas)
        {
            // Builds one RL_OrcamentoItem per item of the orçamento, and listaTabelas controls
            // which related rows are loaded. When listaTabelas is null, both product and edition
            // are loaded. When it is an empty list, neither is. Example: three items with a list
            // holding only BD_Produto give three product lookups and leave BD_Edicao unset on each
            // entry.
            try
            {
                // A new DAOProducao is created on each call because product data is read through
                // it, while items and editions come from dAOComercial.
                DAOProducao dAOProducao = new DAOProducao();
                // The result starts empty, so an orçamento with no items returns an empty list,
                // never null.
                List<RL_OrcamentoItem> listaRLOrcamentoItem = new List<RL_OrcamentoItem>();

                // The query's item order is kept in the result, since entries are appended in loop
                // order.
                List<BD_OrcamentoItem> listaBDOrcamentoItem = dAOComercial.getOrcamentoItemByIdOrc(idOrc);
                foreach (BD_OrcamentoItem bDOrcamentoItem in listaBDOrcamentoItem)
                {
                    // A fresh RL_OrcamentoItem is built for each row, so no relation object is
                    // shared between entries.
                    RL_OrcamentoItem rLOrcamentoItem = new RL_OrcamentoItem();
                    rLOrcamentoItem.BD_OrcamentoItem = bDOrcamentoItem;
                    // The null check comes first, so a null listaTabelas never reaches Contains
                    // and means "load everything".
                    if (listaTabelas == null || listaTabelas.Contains(RL_OrcamentoItem.TABELAS.BD_Produto))
                    {
                        // This is one product query per item, so the total cost grows with the
                        // number of items. The product is looked up by the item's IDPROD alone.
                        rLOrcamentoItem.BD_Produto = dAOProducao.getProdutoByIdProd(rLOrcamentoItem.BD_OrcamentoItem.IDPROD);
                    }
                    // The edition check is independent of the product check, so each table can be
                    // requested on its own.
                    if (listaTabelas == null || listaTabelas.Contains(RL_OrcamentoItem.TABELAS.BD_Edicao))
                    {
                        // Editions are read through dAOComercial by the item's IDEDICAO, one query
                        // per item, in the same way as products.
                        rLOrcamentoItem.BD_Edicao = dAOComercial.getEdicaoByIdEdicao(rLOrcamentoItem.BD_OrcamentoItem.IDEDICAO);
                    }

                    // The entry is added even when neither related table was requested, so the
                    // result always has one entry per item.
                    listaRLOrcamentoItem.Add(rLOrcamentoItem);
                }

                return listaRLOrcamentoItem;
            }
            catch (Exception ex)
            {
                // Any failure, including one in a single per-item lookup, aborts the whole list.
                // It is reported as a new Exception with a prefixed message and the original as
                // InnerException.
                throw new Exception("- erro ao obter relOrcamentoItem por idorc (ServicoComercial): " + ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Insere OrcamentoItem
        /// </summary>
        #region insertOrcamentoItem
        public void insertOrcamentoItem(Int32 idEmp, 
                                        Int32 idOrc, 
                                        Int32 idSeqItem, 
                                        Int32 idProd, 
                                        Int32 idEdicao,
                                        System.Nullable<int> volume, 
                                        System.Nullable<decimal> precoUnitarioInicial, 
                                        System.Nullable<decimal> precoUnitario, 
                                        System.Nullable<decimal> quantidade, 
                                        System.Nullable<decimal> quantidadeProduzida,
                                        System.Nullable<decimal> quantidadeAFaturar,
                                        System.Nullable<decimal> valorDesconto, 
                                        System.Nullable<decimal> valorFrete, 
                                        System.Nullable<decimal> valorCliche, 
                                        Int32 idNat, 
                                        System.Nullable<decimal> basePisCofins, 
                                        System.Nullable<decimal> aliqPis, 
                                        System.Nullable<decimal> valorPis, 
                                        System.Nullable<decimal> aliqCofins, 
                                        System.Nullable<decimal> valorCofins, 
                                        System.Nullable<decimal> baseIpi, 
                                        System.Nullable<decimal> aliqIpi, 
                                        System.Nullable<decimal> valorIpi, 
                                        string cstIpi, 
                                        string codEnquadramentoIpi, 
                                        System.Nullable<decimal> baseIcms, 
                                        System.Nullable<decimal> aliqIcms, 
                                        System.Nullable<decimal> valorIcms, 
                                        System.Nullable<decimal> baseIss, 
                                        System.Nullable<decimal> aliqIss, 
                                        System.Nullable<decimal> valorIss,  
                                        System.Nullable<decimal> baseIssrf, 
                                        System.Nullable<decimal> aliqIssrf, 
                                        System.Nullable<decimal> valorIssrf, 
                                        System.Nullable<decimal> baseIrrf,  
                                        System.Nullable<decimal> aliqIrrf, 
                                        System.Nullable<decimal> valorIrrf, 
                                        System.Nullable<decimal> aliqPisrf, 
                                        System.Nullable<decimal> valorPisrf, 
                                        System.Nullable<decimal> aliqCofinsrf, 
                                        System.Nullable<decimal> valorCofinsrf, 
                                        System.Nullable<decimal> aliqCsllrf, 
                                        System.Nullable<decimal> valorCsllrf, 
                                        System.Nullable<decimal> valorIcmsFrete, 
                                        System.Nullable<decimal> valorPisFrete,  
                                        System.Nullable<decimal> valorCofinsFrete, 
                                        System.Nullable<decimal> aliqInternaIcmsDestino, 
                                        System.Nullable<decimal> aliqPartIcmsDestino, 
                                        System.Nullable<decimal> valorPartIcmsOrigem, 
                                        System.Nullable<decimal> valorPartIcmsDestino, 
                                        System.Nullable<decimal> aliqFcp, 
                                        System.Nullable<decimal> valorFcp, 
                                        System.Nullable<int> modBaseST, 
                                        System.Nullable<decimal> aliqMVAST, 
                                        System.Nullable<decimal> baseICMSST, 
                                        System.Nullable<decimal> aliqICMSST, 
                                        System.Nullable<decimal> valorICMSST, 
                                        System.Nullable<decimal> aliqST, 
                                        System.Nullable<decimal> baseICMSSTRet, 
                                        System.Nullable<decimal> valorICMSSTRet, 
                                        System.Nullable<decimal> baseFCPSTRet, 
                                        System.Nullable<decimal> aliqFCPSTRet, 
                                        System.Nullable<decimal> valorFCPSTRet, 
                                        System.Nullable<decimal> aliqRedBaseICMSEfet, 
                                        System.Nullable<decimal> baseICMSEfet, 
                                        System.Nullable<decimal> aliqICMSEfet, 
                                        System.Nullable<decimal> valorICMSEfet, 
                                        string cfop, 
                                        string cst, 
                                        bool isBalcao)
        {
            // This is the shortest overload. It has no reducaoBaseICMS parameter and no item
            // totals, and it sends zeros in their place. Example: a call here stores
            // reducaoBaseICMS 0 and 0 for each of the three trailing values, whatever the other
            // arguments are.
            try
            {
                // Arguments are positional and most are nullable decimals, so a swap between
                // neighbouring tax fields compiles and stores values in the wrong columns. The
                // literal 0 between valorIcms and baseIss stands in for reducaoBaseICMS.
                dAOComercial.insertOrcamentoItem(idEmp, 
                                                idOrc, 
                                                idSeqItem,
                                                idProd, 
                                                idEdicao,
                                                volume, 
                                                precoUnitarioInicial, 
                                                precoUnitario, 
                                                quantidade, 
                                                quantidadeProduzida,
                                                quantidadeAFaturar,
                                                valorDesconto, 
                                                valorFrete, 
                                                valorCliche, 
                                                idNat, 
                                                basePisCofins, 
                                                aliqPis, 
                                                valorPis, 
                                                aliqCofins, 
                                                valorCofins, 
                                                baseIpi, 
                                                aliqIpi, 
                                                valorIpi, 
                                                cstIpi, 
                                                codEnquadramentoIpi, 
                                                baseIcms, 
                                                aliqIcms, 
                                                valorIcms, 
                                                0, // reducaoBaseICMS 
                                                baseIss, 
                                                aliqIss, 
                                                valorIss,  
                                                baseIssrf, 
                                                aliqIssrf, 
                                                valorIssrf, 
                                                baseIrrf,  
                                                aliqIrrf, 
                                                valorIrrf, 
                                                aliqPisrf, 
                                                valorPisrf, 
                                                aliqCofinsrf, 
                                                valorCofinsrf, 
                                                aliqCsllrf, 
                                                valorCsllrf, 
                                                valorIcmsFrete, 
                                                valorPisFrete,  
                                                valorCofinsFrete, 
                                                aliqInternaIcmsDestino, 
                                                aliqPartIcmsDestino, 
                                                valorPartIcmsOrigem, 
                                                valorPartIcmsDestino, 
                                                aliqFcp, 
                                                valorFcp, 
                                                modBaseST, 
                                                aliqMVAST, 
                                                baseICMSST, 
                                                aliqICMSST, 
                                                valorICMSST, 
                                                aliqST, 
                                                baseICMSSTRet, 
                                                valorICMSSTRet, 
                                                baseFCPSTRet, 
                                                aliqFCPSTRet, 
                                                valorFCPSTRet, 
                                                aliqRedBaseICMSEfet, 
                                                baseICMSEfet, 
                                                aliqICMSEfet, 
                                                valorICMSEfet, 
                                                cfop, 
                                                cst, 
                                                isBalcao,
                                                0, 0, 0);

            }
            catch (Exception ex)
            {
                // Insert failures, such as a duplicate idSeqItem for the same orçamento if the DAO
                // rejects it, come back through Excecao.lancarExcecao.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region insertOrcamentoItem
        /// <summary>
        /// Same as the previous overload, except reducaoBaseICMS is taken from the caller and
        /// passed through. The three trailing values are still sent as zeros.
        /// </summary>
        public void insertOrcamentoItem(Int32 idEmp,
                                        Int32 idOrc,
                                        Int32 idSeqItem,
                                        Int32 idProd,
                                        Int32 idEdicao,
                                        System.Nullable<int> volume,
                                        System.Nullable<decimal> precoUnitarioInicial,
                                        System.Nullable<decimal> precoUnitario,
                                        System.Nullable<decimal> quantidade,
                                        System.Nullable<decimal> quantidadeProduzida,
                                        System.Nullable<decimal> quantidadeAFaturar,
                                        System.Nullable<decimal> valorDesconto,
                                        System.Nullable<decimal> valorFrete,
                                        System.Nullable<decimal> valorCliche,
                                        Int32 idNat,
                                        System.Nullable<decimal> basePisCofins,
                                        System.Nullable<decimal> aliqPis,
                                        System.Nullable<decimal> valorPis,
                                        System.Nullable<decimal> aliqCofins,
                                        System.Nullable<decimal> valorCofins,
                                        System.Nullable<decimal> baseIpi,
                                        System.Nullable<decimal> aliqIpi,
                                        System.Nullable<decimal> valorIpi,
                                        string cstIpi,
                                        string codEnquadramentoIpi,
                                        System.Nullable<decimal> baseIcms,
                                        System.Nullable<decimal> aliqIcms,
                                        System.Nullable<decimal> valorIcms,
                                        decimal reducaoBaseICMS,
                                        System.Nullable<decimal> baseIss,
                                        System.Nullable<decimal> aliqIss,
                                        System.Nullable<decimal> valorIss,
                                        System.Nullable<decimal> baseIssrf,
                                        System.Nullable<decimal> aliqIssrf,
                                        System.Nullable<decimal> valorIssrf,
                                        System.Nullable<decimal> baseIrrf,
                                        System.Nullable<decimal> aliqIrrf,
                                        System.Nullable<decimal> valorIrrf,
                                        System.Nullable<decimal> aliqPisrf,
                                        System.Nullable<decimal> valorPisrf,
                                        System.Nullable<decimal> aliqCofinsrf,
                                        System.Nullable<decimal> valorCofinsrf,
                                        System.Nullable<decimal> aliqCsllrf,
                                        System.Nullable<decimal> valorCsllrf,
                                        System.Nullable<decimal> valorIcmsFrete,
                                        System.Nullable<decimal> valorPisFrete,
                                        System.Nullable<decimal> valorCofinsFrete,
                                        System.Nullable<decimal> aliqInternaIcmsDestino,
                                        System.Nullable<decimal> aliqPartIcmsDestino,
                                        System.Nullable<decimal> valorPartIcmsOrigem,
                                        System.Nullable<decimal> valorPartIcmsDestino,
                                        System.Nullable<decimal> aliqFcp,
                                        System.Nullable<decimal> valorFcp,
                                        System.Nullable<int> modBaseST,
                                        System.Nullable<decimal> aliqMVAST,
                                        System.Nullable<decimal> baseICMSST,
                                        System.Nullable<decimal> aliqICMSST,
                                        System.Nullable<decimal> valorICMSST,
                                        System.Nullable<decimal> aliqST,
                                        System.Nullable<decimal> baseICMSSTRet,
                                        System.Nullable<decimal> valorICMSSTRet,
                                        System.Nullable<decimal> baseFCPSTRet,
                                        System.Nullable<decimal> aliqFCPSTRet,
                                        System.Nullable<decimal> valorFCPSTRet,
                                        System.Nullable<decimal> aliqRedBaseICMSEfet,
                                        System.Nullable<decimal> baseICMSEfet,
                                        System.Nullable<decimal> aliqICMSEfet,
                                        System.Nullable<decimal> valorICMSEfet,
                                        string cfop,
                                        string cst,
                                        bool isBalcao)
        {
            try
            {
                // The argument order matches the previous overload exactly. Only the
                // reducaoBaseICMS position now carries the caller's value instead of 0.
                dAOComercial.insertOrcamentoItem(idEmp,
                                                idOrc, 
                                                idSeqItem,
                                                idProd, 
                                                idEdicao,
                                                volume, 
                                                precoUnitarioInicial, 
                                                precoUnitario, 
                                                quantidade, 
                                                quantidadeProduzida,
                                                quantidadeAFaturar,
                                                valorDesconto, 
                                                valorFrete, 
                                                valorCliche, 
                                                idNat, 
                                                basePisCofins, 
                                                aliqPis, 
                                                valorPis, 
                                                aliqCofins, 
                                                valorCofins, 
                                                baseIpi, 
                                                aliqIpi, 
                                                valorIpi, 
                                                cstIpi, 
                                                codEnquadramentoIpi, 
                                                baseIcms, 
                                                aliqIcms, 
                                                valorIcms, 
                                                reducaoBaseICMS, 
                                                baseIss, 
                                                aliqIss, 
                                                valorIss,  
                                                baseIssrf, 
                                                aliqIssrf, 
                                                valorIssrf, 
                                                baseIrrf,  
                                                aliqIrrf, 
                                                valorIrrf, 
                                                aliqPisrf, 
                                                valorPisrf, 
                                                aliqCofinsrf, 
                                                valorCofinsrf, 
                                                aliqCsllrf, 
                                                valorCsllrf, 
                                                valorIcmsFrete, 
                                                valorPisFrete,  
                                                valorCofinsFrete, 
                                                aliqInternaIcmsDestino, 
                                                aliqPartIcmsDestino, 
                                                valorPartIcmsOrigem, 
                                                valorPartIcmsDestino, 
                                                aliqFcp, 
                                                valorFcp, 
                                                modBaseST, 
                                                aliqMVAST, 
                                                baseICMSST, 
                                                aliqICMSST, 
                                                valorICMSST, 
                                                aliqST, 
                                                baseICMSSTRet, 
                                                valorICMSSTRet, 
                                                baseFCPSTRet, 
                                                aliqFCPSTRet, 
                                                valorFCPSTRet, 
                                                aliqRedBaseICMSEfet, 
                                                baseICMSEfet, 
                                                aliqICMSEfet, 
                                                valorICMSEfet, 
                                                cfop, 
                                                cst, 
                                                isBalcao,
                                                0, 0, 0);

            }
            catch (Exception ex)
            {
                // Errors are rethrown through Excecao.lancarExcecao, in the same way as the other
                // overloads.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region insertOrcamentoItem
        /// <summary>
        /// The fullest overload. Every value, including reducaoBaseICMS and the three item totals
        /// valorBruto, valorFinanceiro and valorLiquido, comes from the caller, so nothing is
        /// defaulted here.
        /// </summary>
        public void insertOrcamentoItem(Int32 idEmp,
                                        Int32 idOrc,
                                        Int32 idSeqItem,
                                        Int32 idProd,
                                        Int32 idEdicao,
                                        System.Nullable<int> volume,
                                        System.Nullable<decimal> precoUnitarioInicial,
                                        System.Nullable<decimal> precoUnitario,
                                        System.Nullable<decimal> quantidade,
                                        System.Nullable<decimal> quantidadeProduzida,
                                        System.Nullable<decimal> quantidadeAFaturar,
                                        System.Nullable<decimal> valorDesconto,
                                        System.Nullable<decimal> valorFrete,
                                        System.Nullable<decimal> valorCliche,
                                        Int32 idNat,
                                        System.Nullable<decimal> basePisCofins,
                                        System.Nullable<decimal> aliqPis,
                                        System.Nullable<decimal> valorPis,
                                        System.Nullable<decimal> aliqCofins,
                                        System.Nullable<decimal> valorCofins,
                                        System.Nullable<decimal> baseIpi,
                                        System.Nullable<decimal> aliqIpi,
                                        System.Nullable<decimal> valorIpi,
                                        string cstIpi,
                                        string codEnquadramentoIpi,
                                        System.Nullable<decimal> baseIcms,
                                        System.Nullable<decimal> aliqIcms,
                                        System.Nullable<decimal> valorIcms,
                                        decimal reducaoBaseICMS,
                                        System.Nullable<decimal> baseIss,
                                        System.Nullable<decimal> aliqIss,
                                        System.Nullable<decimal> valorIss,
                                        System.Nullable<decimal> baseIssrf,
                                        System.Nullable<decimal> aliqIssrf,
                                        System.Nullable<decimal> valorIssrf,
                                        System.Nullable<decimal> baseIrrf,
                                        System.Nullable<decimal> aliqIrrf,
                                        System.Nullable<decimal> valorIrrf,
                                        System.Nullable<decimal> aliqPisrf,
                                        System.Nullable<decimal> valorPisrf,
                                        System.Nullable<decimal> aliqCofinsrf,
                                        System.Nullable<decimal> valorCofinsrf,
                                        System.Nullable<decimal> aliqCsllrf,
                                        System.Nullable<decimal> valorCsllrf,
                                        System.Nullable<decimal> valorIcmsFrete,
                                        System.Nullable<decimal> valorPisFrete,
                                        System.Nullable<decimal> valorCofinsFrete,
                                        System.Nullable<decimal> aliqInternaIcmsDestino,
                                        System.Nullable<decimal> aliqPartIcmsDestino,
                                        System.Nullable<decimal> valorPartIcmsOrigem,
                                        System.Nullable<decimal> valorPartIcmsDestino,
                                        System.Nullable<decimal> aliqFcp,
                                        System.Nullable<decimal> valorFcp,
                                        System.Nullable<int> modBaseST,
                                        System.Nullable<decimal> aliqMVAST,
                                        System.Nullable<decimal> baseICMSST,
                                        System.Nullable<decimal> aliqICMSST,
                                        System.Nullable<decimal> valorICMSST,
                                        System.Nullable<decimal> aliqST,
                                        System.Nullable<decimal> baseICMSSTRet,
                                        System.Nullable<decimal> valorICMSSTRet,
                                        System.Nullable<decimal> baseFCPSTRet,
                                        System.Nullable<decimal> aliqFCPSTRet,
                                        System.Nullable<decimal> valorFCPSTRet,
                                        System.Nullable<decimal> aliqRedBaseICMSEfet,
                                        System.Nullable<decimal> baseICMSEfet,
                                        System.Nullable<decimal> aliqICMSEfet,
                                        System.Nullable<decimal> valorICMSEfet,
                                        string cfop,
                                        string cst,
                                        bool isBalcao,
                                        decimal valorBruto,
                                        decimal valorFinanceiro,
                                        decimal valorLiquido)
        {
            try
            {
                // The trailing totals go in the order valorBruto, valorFinanceiro, valorLiquido.
                // This is the same slot order the other overloads fill with zeros, and it differs
                // from insertOrcamento's valorBruto, valorLiquido, valorFinanceiro.
                dAOComercial.insertOrcamentoItem(idEmp,
                                                idOrc,
                                                idSeqItem,
                                                idProd,
                                                idEdicao,
                                                volume,
                                                precoUnitarioInicial,
                                                precoUnitario,
                                                quantidade,
                                                quantidadeProduzida,
                                                quantidadeAFaturar,
                                                valorDesconto,
                                                valorFrete,
                                                valorCliche,
                                                idNat,
                                                basePisCofins,
                                                aliqPis,
                                                valorPis,
                                                aliqCofins,
                                                valorCofins,
                                                baseIpi,
                                                aliqIpi,
                                                valorIpi,
                                                cstIpi,
                                                codEnquadramentoIpi,
                                                baseIcms,
                                                aliqIcms,
                                                valorIcms,
                                                reducaoBaseICMS,
                                                baseIss,
                                                aliqIss,
                                                valorIss,
                                                baseIssrf,
                                                aliqIssrf,
                                                valorIssrf,
                                                baseIrrf,
                                                aliqIrrf,
                                                valorIrrf,
                                                aliqPisrf,
                                                valorPisrf,
                                                aliqCofinsrf,
                                                valorCofinsrf,
                                                aliqCsllrf,
                                                valorCsllrf,
                                                valorIcmsFrete,
                                                valorPisFrete,
                                                valorCofinsFrete,
                                                aliqInternaIcmsDestino,
                                                aliqPartIcmsDestino,
                                                valorPartIcmsOrigem,
                                                valorPartIcmsDestino,
                                                aliqFcp,
                                                valorFcp,
                                                modBaseST,
                                                aliqMVAST,
                                                baseICMSST,
                                                aliqICMSST,
                                                valorICMSST,
                                                aliqST,
                                                baseICMSSTRet,
                                                valorICMSSTRet,
                                                baseFCPSTRet,
                                                aliqFCPSTRet,
                                                valorFCPSTRet,
                                                aliqRedBaseICMSEfet,
                                                baseICMSEfet,
                                                aliqICMSEfet,
                                                valorICMSEfet,
                                                cfop,
                                                cst,
                                                isBalcao,
                                                valorBruto,
                                                valorFinanceiro,
                                                valorLiquido);

            }
            catch (Exception ex)
            {
                // Failures reach the caller via Excecao.lancarExcecao, just as in the shorter
                // overloads.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region deleteOrcamentoItemByIdOrc
        /// <summary>
        /// Removes every item of the orçamento with a single call keyed by idOrc; it does not
        /// delete by idSeqItem, so there is no way here to remove one item only.
        /// </summary>
        public void deleteOrcamentoItemByIdOrc(Int32 idOrc)
        {
            try
            {
                // The call is made even if the orçamento has no items; whether that counts as an
                // error is up to the DAO.
                dAOComercial.deleteOrcamentoItemByIdOrc(idOrc);

            }
            catch (Exception ex)
            {
                // A failure leaves this method by way of Excecao.lancarExcecao; no partial count
                // is reported.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Obter MovRelac por origem
        /// </summary>
        #region getMovRelacByIdOrigem
        public List<BD_MovRelac> getMovRelacByIdOrigem(int idOrigem)
        {
            try
            {
                // Returns the raw link rows in which idOrigem is the origin; each row's IDDESTINO
                // is the other end of the link.
                return dAOComercial.getMovRelacByIdOrigem(idOrigem);
            }
            catch (Exception ex)
            {
                // Errors go through Excecao.lancarExcecao; no empty list is returned on failure.
                throw Excecao.lancarExcecao(ex);
            }

        }
        #endregion

        /// <summary>
        /// Obter MovRelac por destino
        /// </summary>
        #region getMovRelacByIdDestino
        public List<BD_MovRelac> getMovRelacByIdDestino(int idDestino)
        {
            try
            {
                // Mirrors getMovRelacByIdOrigem. These are the rows in which idDestino is the
                // destination, so each row's IDORIGEM is the other end.
                return dAOComercial.getMovRelacByIdDestino(idDestino);
            }
            catch (Exception ex)
            {
                // Failures are rethrown via Excecao.lancarExcecao, the same as in the origem
                // query.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Obter RL_MovRelac idmov = idOrigem ou idDestino
        /// </summary>
        #region getMovRelacRelByIdMov
        public List<RL_MovRelac> getMovRelacRelByIdMov(int idMov)
        {
            // Gathers every movement linked to idMov in either direction. Links where idMov is the
            // origin come first, then links where it is the destination. Example: with links 10→20
            // and 5→10, asking for 10 yields an entry for 20 labelled "destino" followed by an
            // entry for 5 labelled "origem".
            try
            {
                // One DAOFaturamento instance is created per call and shared by every
                // preencheRLMovRelac call below, which uses it for the nota lookup.
                DAOFaturamento dAOProducao = new DAOFaturamento();
                List<RL_MovRelac> listaRLMovRelac = new List<RL_MovRelac>();
                
                // Outgoing links: here idMov is the origin, so the linked movement is IDDESTINO
                // and isOrigem is false, which labels it "destino".
                foreach (BD_MovRelac bd_MovRelac in dAOComercial.getMovRelacByIdOrigem(idMov))
                {
                    // Each linked id costs up to three lookups (orçamento, then pedido, then
                    // nota), plus a status lookup when it turns out to be a nota.
                    RL_MovRelac rL_MovRelac = preencheRLMovRelac(dAOProducao, bd_MovRelac.IDDESTINO, false);
                    listaRLMovRelac.Add(rL_MovRelac);
                }

                // Incoming links: here idMov is the destination, so the linked movement is
                // IDORIGEM and isOrigem is true, which labels it "origem".
                foreach (BD_MovRelac bd_MovRelac in dAOComercial.getMovRelacByIdDestino(idMov))
                {
                    // The same resolution runs as for outgoing links; only the label flag differs.
                    RL_MovRelac rL_MovRelac = preencheRLMovRelac(dAOProducao, bd_MovRelac.IDORIGEM, true);
                    listaRLMovRelac.Add(rL_MovRelac);
                }

                // When a linked id matches no orçamento, pedido or nota, preencheRLMovRelac
                // returns null and that null is still added, so callers iterating this list must
                // allow null entries.
                return listaRLMovRelac;
            }
            catch (Exception ex)
            {
                // A failure in either direction aborts the whole result. It is reported with a
                // prefixed message and the original as InnerException.
                throw new Exception("- erro ao obter RLMovRelac (ServicoComercial): " + ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Preenche RL_MovRelac por idMov e isOrigem
        /// </summary>
        #region private RL_MovRelac preencheRLMovRelac(DAOFaturamento dAOFaturamento, int idMov, bool isOrigem)
        private RL_MovRelac preencheRLMovRelac(DAOFaturamento dAOFaturamento, int idMov, bool isOrigem)
        {
            // Works out what kind of movement idMov is by trying an orçamento first, then a
            // pedido, then a nota, and stops at the first match. The match fills an RL_MovRelac
            // with client, emission date, number, status, a one-letter kind ("O", "P" or "N") and
            // a label built from the kind and the direction.
            try
            {
                ServicoFaturamento servicoFaturamento = new ServicoFaturamento();
                RL_MovRelac rLMovRelac = null;
                // The label only says which side of the link this movement is on; it plays no part
                // in choosing which table is searched.
                string sDestino = "";
                // isOrigem true means the movement is the origin of the link, giving a label such
                // as "Pedido origem"; false gives one such as "Pedido destino".
                if (isOrigem)
                    sDestino = "origem";
                else
                    sDestino = "destino";

                // Orçamento comes first, so if the same id exists in more than one table, the
                // orçamento wins over a pedido or a nota.
                BD_Orcamento bD_Orcamento = dAOComercial.getOrcamentoByIdOrc(idMov);
                // The pedido and nota lookups run only when no orçamento exists for the id, which
                // saves queries when the orçamento is found.
                if (bD_Orcamento == null)
                {
                    // Pedido is the second choice, tried before nota for the same reason of
                    // precedence.
                    BD_Pedido bD_Pedido = dAOComercial.getPedidoByIdPed(idMov);
                    // A nota is looked up only when neither an orçamento nor a pedido has this id.
                    if (bD_Pedido == null)
                    {
                        // The nota is read through the DAOFaturamento passed in by the caller, not
                        // through dAOComercial.
                        BD_Nota bD_Nota = dAOFaturamento.getNotaByIdNota(idMov);
                        // If no nota is found either, rLMovRelac stays null and null is what this
                        // method returns.
                        if (bD_Nota != null)
                        {
                            // The nota branch is the only one that looks up the status record. It
                            // does so to fill RELCANCELADO; a status code with no record leaves
                            // that value null.
                            BD_StatusMov bD_StatusMov = dAOComercial.getStatusMovByCodStatusMov(bD_Nota?.CODSTATUSMOV);
                            // An IDCLIENTE of null stays null after the conditional ToString. A
                            // missing emission date becomes the default value of its type through
                            // GetValueOrDefault.
                            rLMovRelac = new RL_MovRelac
                            {
                                IDMOV = idMov,
                                IDCLIENTE = bD_Nota.IDCLIENTE?.ToString(),
                                DATAEMISSAO = bD_Nota.DATAEMISSAO.GetValueOrDefault(),
                                NUMEROMOV = bD_Nota?.NUMERONOTA,
                                CODSTATUSMOV = bD_Nota?.CODSTATUSMOV,
                                DESCORIGEMMOV = "N",
                                DESCLOCAL = "Nota " + sDestino,
                                RELCANCELADO = bD_StatusMov?.RELCANCELADO
                            };
                        }
                    }
                    else
                    {
                        // A pedido entry gets IDCLIENTE as text, or null when the pedido has no
                        // client. RELCANCELADO is not set in this branch, so it keeps its default.
                        rLMovRelac = new RL_MovRelac
                        {
                            IDMOV = idMov,
                            IDCLIENTE = bD_Pedido.IDCLIENTE?.ToString(),
                            DATAEMISSAO = bD_Pedido.DATAEMISSAO.GetValueOrDefault(),
                            NUMEROMOV = bD_Pedido?.NUMEROPED, 
                            CODSTATUSMOV = bD_Pedido?.CODSTATUSMOV,
                            DESCORIGEMMOV = "P",
                            DESCLOCAL = "Pedido " + sDestino
                        };
                    }
                }
                else
                {
                    // For an orçamento, IDCLIENTE falls back to IDCLIENTEALVO when the numeric
                    // client is null. Example: IDCLIENTE null with a target client set shows the
                    // target client; both null give null. RELCANCELADO is not set here either.
                    rLMovRelac = new RL_MovRelac
                    {
                        IDMOV = idMov,
                        IDCLIENTE = bD_Orcamento.IDCLIENTE?.ToString() ?? bD_Orcamento.IDCLIENTEALVO,
                        DATAEMISSAO = bD_Orcamento.DATAEMISSAO.GetValueOrDefault(),
                        NUMEROMOV = bD_Orcamento?.NUMEROORC,
                        CODSTATUSMOV = bD_Orcamento?.CODSTATUSMOV,
                        DESCORIGEMMOV = "O",
                        DESCLOCAL = "Orçamento " + sDestino
                    };
                }
                
                // Exactly one of the three branches fills the result, or none does and null is
                // returned.
                return rLMovRelac;
            }
            catch (Exception ex)
            {
                // A lookup failure in any branch is reported with a prefixed message and the
                // original as InnerException. getMovRelacRelByIdMov then wraps it once more with
                // its own prefix.
                throw new Exception("- erro ao preencher RLMovRelac (ServicoComercial): " + ex.Message, ex);
            }
        }
        #endregion

        /// <summary>
        /// Obter MovRelac por origem
        /// </summary>
        #region getMovRelacScriptByIdOrigem
        public List<SC_MovRelac> getMovRelacScriptByIdOrigem(int idOrigem)
        {
            try
            {
                // Returns script-shaped SC_MovRelac rows for links where idOrigem is the origin.
                // Unlike getMovRelacRelByIdMov, no per-row lookups are made here.
                return dAOComercial.getMovRelacScriptByIdOrigem(idOrigem);
            }
            catch (Exception ex)
            {
                // Errors go through Excecao.lancarExcecao; no empty list is substituted on
                // failure.
                throw Excecao.lancarExcecao(ex);
            }
        
        }
        #endregion

        /// <summary>
        /// Obter MovRelac por destino
        /// </summary>
        #region getMovRelacScriptByIdDestino
        public List<SC_MovRelac> getMovRelacScriptByIdDestino(int idDestino)
        {
            try
            {
                // This is the destination counterpart of getMovRelacScriptByIdOrigem, returning
                // SC_MovRelac rows where idDestino is the destination.
                return dAOComercial.getMovRelacScriptByIdDestino(idDestino);
            }
            catch (Exception ex)
            {
                // Failures reach the caller through Excecao.lancarExcecao, as in the origem
                // variant.
                throw Excecao.lancarExcecao(ex);
            }

        }
        #endregion

        /// <summary>
        /// Insere MovRelac
        /// </summary>
        #region insertMovRelac
        public void insertMovRelac(int idMovOrigem, int idMovDestino)
        {
            // The link is directional. The first argument is stored as the origin and the second
            // as the destination, and swapping them flips the "origem"/"destino" labels produced
            // by getMovRelacRelByIdMov.
            try
            {
                // Nothing is checked before the insert: whether both ids exist, or whether the
                // link is already present, is left to the DAO and the database.
                dAOComercial.insertMovRelac(idMovOrigem, idMovDestino);
            }
            catch (Exception ex)
            {
                // This is the only method here that uses lancarExcecaoInnerException rather than
                // lancarExcecao, so the exception a caller sees may be built differently from that
                // of the other calls.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion

        /// <summary>
        /// Obtém movrelac por idDestino
        /// </summary>
        #region getMovRelacOrcByIdDestino
        public List<BD_MovRelacOrc> getMovRelacOrcByIdDestino(int idDestino)
        {
            try
            {
                // Returns BD_MovRelacOrc rows for the given destination, a separate model from the
                // BD_MovRelac rows returned by getMovRelacByIdDestino.
                return dAOComercial.getMovRelacOrcByIdDestino(idDestino);
            }
            catch (Exception ex)
            {
                // Errors are rethrown through Excecao.lancarExcecao, the same as the other link
                // readers.
                throw Excecao.lancarExcecao(ex);
            }

        }
        #endregion


    }
}
