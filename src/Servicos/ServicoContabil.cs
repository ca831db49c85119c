/*
 * Exposes accounting and tax data (movement types, fiscal natures, regions, tax rates and CST
 * tables) to callers by delegating each request to a single DAOContabil instance created with the
 * service. Most public methods only forward their arguments and rethrow failures, either through
 * Excecao.lancarExcecao, Excecao.lancarExcecaoInnerException, or a new Exception whose message
 * carries a Portuguese prefix plus the original message. Several list methods fetch every row from
 * the DAO first and then keep only rows whose company id appears in a caller-supplied list of
 * valid companies. getTributoRelByMovClieProd is the only method that chains several DAO calls,
 * resolving a movement type's code before looking up natures and their IPI types.
 */
using CamadaDados.Modelos;
using CamadaDados.DAO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.Servicos
{
    /// <summary>
    /// Holds no state other than the DAO, so any number of service instances can exist side by
    /// side, each with its own DAO.
    /// </summary>
    public class ServicoContabil
    {
        /// <summary>
        /// Assigned once in the constructor and shared by every method; no method replaces or
        /// disposes it.
        /// </summary>
        private DAOContabil daoContabil;
        public ServicoContabil()
        {
            // The DAO is built eagerly, so any failure in DAOContabil's constructor surfaces when
            // the service is created, not on the first query.
            this.daoContabil = new DAOContabil();
        }

        #region TipoMovimento

        /// <summary>
        /// retorna BD_TipoMovimento pelo idTipoMov
        /// </summary>
        /// <param name="idTipoMov"></param>
        /// <returns></returns>
        public BD_TipoMovimento getTipoMovimentoByIdTipoMov(int idTipoMov)
        {
            // Every method in the class that has a try block follows this shape: forward to the
            // DAO and, on any exception, throw whatever the chosen wrapper returns, so callers see
            // a wrapped exception rather than the DAO's own.
            try
            {
                // Whatever the DAO returns, including a missing row, reaches the caller unchanged;
                // the service adds no check of its own.
                return daoContabil.getTipoMovimentoByIdTipoMov(idTipoMov);
            }
            catch (Exception e)
            {
                // lancarExcecao is called and its return value is thrown here, so the helper
                // itself builds the exception that reaches the caller.
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// retorna BD_TipoMovimento apenas para exibição em listaTipoMov combobox no orcamento
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="isRecebimento"></param>
        /// <returns></returns>
        public List<BD_TipoMovimento> getTipoMovimentoByTodosOrcamento(int idEmp, bool isRecebimento)
        {
            // The orçamento, pedido and nota variants below differ only in the DAO method they
            // call and the prefix of the error message.
            try
            {
                return daoContabil.getTipoMovimentoByTodosOrc(idEmp, isRecebimento);
            }
            catch (Exception ex)
            {
                // The original exception is kept as InnerException, so its stack trace survives;
                // the message is the fixed prefix followed by ex.Message.
                throw new Exception("- erro ao obter todos os tipos movimento usados no orçamento(ServicoContabil): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// retorna BD_TipoMovimento apenas para exibição em listaTipoMov combobox no pedido
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="isRecebimento"></param>
        /// <returns></returns>
        public List<BD_TipoMovimento> getTipoMovimentoByTodosPedido(int idEmp, bool isRecebimento)
        {
            try
            {
                // Same filter pair as the orçamento variant: company id plus the recebimento flag,
                // both passed straight through.
                return daoContabil.getTipoMovimentoByTodosPed(idEmp, isRecebimento);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter todos os tipos movimento usados no pedido(ServicoContabil): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// retorna BD_TipoMovimento apenas para exibição em listaTipoMov combobox na nota
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="isRecebimento"></param>
        /// <returns></returns>
        public List<BD_TipoMovimento> getTipoMovimentoByTodosNota(int idEmp, bool isRecebimento)
        {
            try
            {
                // Company id and flag are boxed into the DAO overload that also accepts nulls, as
                // the parameterless overload below shows.
                return daoContabil.getTipoMovimentoByTodosNota(idEmp, isRecebimento);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter todos os tipos movimento usados na nota (ServicoContabil): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// retorna todos os BD_TipoMovimento usados na nota, sem filtro de empresa ou recebimento
        /// </summary>
        /// <returns></returns>
        public List<BD_TipoMovimento> getTipoMovimentoByTodosNota()
        {
            try
            {
                // Passing null for both arguments is what makes this overload unfiltered; the DAO
                // overload must therefore accept nullable company and recebimento values.
                return daoContabil.getTipoMovimentoByTodosNota(null, null);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_TipoMovimento> getTipoMovimentoByRecebimentoOrc(bool isRecebimento, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // The DAO filters only by the recebimento flag and returns rows for every company;
                // company filtering happens in memory on the next line.
                List<BD_TipoMovimento> listaBD_TipoMovimento = daoContabil.getTipoMovimentoByRecebimentoOrc(isRecebimento);
                // Order matters: the filter works on the full list, so a call with an empty
                // listaEmpresaValida returns an empty list even when the DAO found rows.
                listaBD_TipoMovimento = this.filtraEmpresaTipoMovimentoScript(listaBD_TipoMovimento, listaEmpresaValida);
                return listaBD_TipoMovimento;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_TipoMovimento> getTipoMovimentoByRecebimentoPed(bool isRecebimento, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Same two-step fetch-then-filter as the orçamento version, using the pedido query
                // instead.
                List<BD_TipoMovimento> listaBD_TipoMovimento = daoContabil.getTipoMovimentoByRecebimentoPed(isRecebimento);
                listaBD_TipoMovimento = this.filtraEmpresaTipoMovimentoScript(listaBD_TipoMovimento, listaEmpresaValida);
                return listaBD_TipoMovimento;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// retorna BD_TipoMovimento pelo codTipoMov e pela idEmp (os dois juntos formam a chave)
        /// </summary>
        /// <param name="codTipoMov"></param>
        /// <param name="idEmp"></param>
        /// <returns></returns>
        public BD_TipoMovimento getTipoMovimentoByCodTipoMov(String codTipoMov, int idEmp)
        {
            try
            {
                // Neither the code nor the company id is checked here; a null codTipoMov is
                // forwarded to the DAO as is.
                return daoContabil.getTipoMovimentoByCodTipoMov(codTipoMov, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// retorna o tipo movimento por tipo relac orig informado pelo idTipoMovOrig
        /// </summary>
        /// <param name="idTipoMovOrig"></param>
        /// <returns></returns>
        public List<BD_TipoMovimento> getTipoMovimentoByRelacOrig(int idTipoMovOrig)
        {
            try
            {
                // Returns a list because one origin movement type can relate to several movement
                // types.
                return daoContabil.getTipoMovimentoByRelacOrig(idTipoMovOrig);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_TipoMovimento> getTipoMovimentoByIsNotaAvulsa(int idEmp, bool isRecebimento, bool isNotaAvulsa)
        {
            try
            {
                // All three filters are forwarded unchanged; no company-list filtering is applied
                // here, unlike the getTipoMovimentoByRecebimento methods.
                return daoContabil.getTipoMovimentoByIsNotaAvulsa(idEmp, isRecebimento, isNotaAvulsa);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_TipoMovimento> getTipoMovimentoByIsVendaFranquia(int idEmp, bool isVendaFranquia)
        {
            try
            {
                // Filters by a single company id and the franquia flag directly in the DAO query.
                return daoContabil.getTipoMovimentoByIsVendaFranquia(idEmp, isVendaFranquia);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_TipoMovimento> getTipoMovimentoByIsVendaFranquiaPedido(int idEmp, bool isVendaFranquia, bool isPedido)
        {
            try
            {
                // Adds the pedido flag on top of the franquia filter; otherwise identical to the
                // method above.
                return daoContabil.getTipoMovimentoByIsVendaFranquiaPedido(idEmp, isVendaFranquia, isPedido);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// scalar da tipoMovimento para pegar o id do produto de venda
        /// </summary>
        /// <param name="idTipoMov"></param>
        /// <returns></returns>
        public Nullable<int> scalarTipoMovimentoIdProdAvulsaByIdTipoMov(int idTipoMov)
        {
            try
            {
                // The result is nullable, so callers must handle a movement type that has no
                // product id set.
                return daoContabil.scalarTipoMovimentoIdProdAvulsaByIdTipoMov(idTipoMov);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Keeps only movement types whose company id is in listaEmpresaValida; the input list is
        /// not changed in place, a new list is returned.
        /// </summary>
        private List<BD_TipoMovimento> filtraEmpresaTipoMovimentoScript(List<BD_TipoMovimento> listaBD_TipoMovimento, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // A null listaEmpresaValida throws here from Select and ends up in the catch
                // below; an empty one yields an empty id list and so an empty result.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // A null IDEMP becomes 0 via GetValueOrDefault. Example: valid ids {1, 3} and rows
                // with IDEMP 1, 2, null, 3 give rows 1 and 3; the null row survives only if some
                // valid company has IDEMP 0. Contains is a linear scan, so cost grows with rows
                // times companies.
                listaBD_TipoMovimento = listaBD_TipoMovimento.Where(row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault())).ToList();
                return listaBD_TipoMovimento;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TipoMovimento Script

        public List<SC_TipoMovimento> getTipoMovimentoScriptByTodos(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Fetches every script row for all companies before filtering, so the DAO query
                // itself is not restricted by company.
                List<SC_TipoMovimento> listaSC_TipoMovimento = daoContabil.getTipoMovimentoScriptByTodos();
                // Same company filter as filtraEmpresaTipoMovimentoScript, written inline because
                // the element type here is SC_TipoMovimento.
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                // Null IDEMP is treated as company 0, exactly as in the private filters.
                return listaSC_TipoMovimento.Where(row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault())).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_TipoMovimento> getTipoMovimentoScriptByIdTipoMov(int idTipoMov)
        {
            try
            {
                // Returns a list even for a single id, so one movement type may map to several
                // script rows or to none.
                return daoContabil.getTipoMovimentoScriptByIdTipoMov(idTipoMov);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TipoMovimentoTributacaoServico

        public BD_TipoMovimentoTributacaoServico getTipoMovimentoTributacaoServicoByIdTribServico(int idTribServico)
        {
            try
            {
                // Single-row lookup forwarded directly; a missing id yields whatever the DAO
                // returns for no match.
                return daoContabil.getTipoMovimentoTributacaoServicoByIdTribServico(idTribServico);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region TipoMovimentoTributacaoServicoItem

        public BD_TipoMovimentoTributacaoServicoItem getTipoMovimentoTributacaoServicoItemByIdTribServicoItem(int idTribServicoItem)
        {
            try
            {
                // Same pattern for the item-level service taxation row.
                return daoContabil.getTipoMovimentoTributacaoServicoItemByIdTribServicoItem(idTribServicoItem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region D_Natureza

        public BD_DNatureza getTributoByIdNat(int idNat, int idEmp)
        {
            try
            {
                // Both overloads of getTributoByIdNat wrap errors with the same message, so the
                // message alone does not tell which overload failed.
                return this.daoContabil.getDNaturezaByIdNat(idNat, idEmp);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter o tributo pelo id (ServicoContabil): " + ex.Message, ex);
            }
        }

        public BD_DNatureza getTributoByIdNat(int idNat)
        {
            try
            {
                // Calls the same DAO method as getDNaturezaByIdNat below; the two differ only in
                // how a failure is wrapped.
                return this.daoContabil.getDNaturezaByIdNat(idNat);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter o tributo pelo id (ServicoContabil): " + ex.Message, ex);
            }
        }

        public List<RL_DNatureza> getTributoRelByMovClieProd(int idEmp, int idTipoMov, String idCliente, int idProd)
        {
            try
            {
                // Built up one entry per nature id; stays empty if no nature matches.
                List<RL_DNatureza> listaRL_DNatureza = new List<RL_DNatureza>();
                // The movement type is needed only for its CODTIPOMOV; if the DAO returns null for
                // an unknown idTipoMov, the next line throws and the catch wraps it.
                BD_TipoMovimento tipoMov = this.daoContabil.getTipoMovimentoByIdTipoMov(idTipoMov);
                // Nature ids are resolved by company, movement code, customer and product
                // together.
                List<int> listaIdNat = this.daoContabil.getIdNat(idEmp, tipoMov.CODTIPOMOV, idCliente, idProd);
                // Each id costs two more DAO round trips, so three matching natures mean one
                // initial lookup, one id query and six further queries.
                foreach (int idNat in listaIdNat)
                {
                    RL_DNatureza rlDNat = new RL_DNatureza();
                    // The company id is passed again here, so the nature is read for the same
                    // company used to find its id.
                    rlDNat.BD_DNatureza = this.daoContabil.getDNaturezaByIdNat(idNat, idEmp);
                    // The IPI type is looked up from the nature's TIPOIPI code; a null nature from
                    // the DAO would throw here and abort the whole list.
                    rlDNat.BD_TipoIPI = this.daoContabil.getTipoIPIByCodTipoIPI(rlDNat.BD_DNatureza.TIPOIPI);
                    listaRL_DNatureza.Add(rlDNat);
                }
                // Returned in the order the DAO produced the ids.
                return listaRL_DNatureza;
            }
            catch (Exception ex)
            {
                // Any failure in the chain, including the null cases above, surfaces with this
                // single message and the original as InnerException.
                throw new Exception("- erro ao obter tributo (ServicoContabil): " + ex.Message, ex);
            }
        }

        public BD_DNatureza getDNaturezaByIdNat(int idNat)
        {
            try
            {
                // Same DAO call as getTributoByIdNat(int), but failures go through lancarExcecao
                // instead of a prefixed message.
                return daoContabil.getDNaturezaByIdNat(idNat);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_DNatureza> getDNaturezaByTodos(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Loads natures for every company, then narrows them to the valid companies.
                List<BD_DNatureza> listaBD_DNatureza = daoContabil.getDNaturezaByTodos();
                // Empty or non-matching company lists produce an empty result, not an error.
                listaBD_DNatureza = this.filtraEmpresaDNatureza(listaBD_DNatureza, listaEmpresaValida);
                return listaBD_DNatureza;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_DNatureza> getDNaturezaByGrupos(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Same fetch-then-filter as getDNaturezaByTodos, using the DAO's group query.
                List<BD_DNatureza> listaBD_DNatureza = daoContabil.getDNaturezaByGrupos();
                listaBD_DNatureza = this.filtraEmpresaDNatureza(listaBD_DNatureza, listaEmpresaValida);
                return listaBD_DNatureza;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_DNatureza> getDNaturezaByTipoMovimento(int idEmp, String codTipoMov)
        {
            try
            {
                // Filtered by company and movement code in the DAO, so no in-memory company filter
                // is applied.
                return daoContabil.getDNaturezaByTipoMovimento(idEmp, codTipoMov);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_DNaturezaPesquisa> getDNaturezaPesquisasByTodos(List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Search rows for all companies, filtered afterwards by the private script-search
                // filter.
                List<SC_DNaturezaPesquisa> listaSC_DNaturezaPesquisa = daoContabil.getDNaturezaPesquisasByTodos();
                listaSC_DNaturezaPesquisa = this.filtraEmpresaDNaturezaScriptPesquisa(listaSC_DNaturezaPesquisa, listaEmpresaValida);
                return listaSC_DNaturezaPesquisa;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_DNaturezaPesquisa> getDNaturezaPesquisasByRegiaoClienteProdAtivo(Nullable<int> idRegiao, Nullable<int> idClienteTipo, Nullable<int> idProdTributacao, Nullable<int> contribuinte, Nullable<int> ativo, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                // Each nullable criterion is forwarded as is; how a null is treated is decided by
                // the DAO query.
                List<SC_DNaturezaPesquisa> listaSC_DNaturezaPesquisa = daoContabil.getDNaturezaPesquisasByRegiaoClienteProdAtivo(idRegiao, idClienteTipo, idProdTributacao, contribuinte, ativo);
                // The company filter runs after the DAO search, so a row matching every criterion
                // is still dropped if its company is not in the valid list.
                listaSC_DNaturezaPesquisa = this.filtraEmpresaDNaturezaScriptPesquisa(listaSC_DNaturezaPesquisa, listaEmpresaValida);
                return listaSC_DNaturezaPesquisa;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same rule as the movement-type filter: keep rows whose IDEMP, with null read as 0,
        /// appears in listaEmpresaValida.
        /// </summary>
        private List<BD_DNatureza> filtraEmpresaDNatureza(List<BD_DNatureza> listaBD_DNatureza, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaBD_DNatureza = listaBD_DNatureza.Where(row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault())).ToList();
                return listaBD_DNatureza;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Identical filtering for SC_DNaturezaPesquisa rows; a null listaEmpresaValida fails in
        /// Select and is rethrown.
        /// </summary>
        private List<SC_DNaturezaPesquisa> filtraEmpresaDNaturezaScriptPesquisa(List<SC_DNaturezaPesquisa> listaSC_DNaturezaPesquisa, List<BD_Empresa> listaEmpresaValida)
        {
            try
            {
                List<int> listaIdEmp = listaEmpresaValida.Select(row => row.IDEMP).ToList();
                listaSC_DNaturezaPesquisa = listaSC_DNaturezaPesquisa.Where(row => listaIdEmp.Contains(row.IDEMP.GetValueOrDefault())).ToList();
                return listaSC_DNaturezaPesquisa;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// This overload has no reducaoBaseICMS parameter; the nature id comes from the caller
        /// rather than being generated in the service.
        /// </summary>
        public void insertDNatureza(int idNatNovo, String codNat, bool ativo, Nullable<int> idEmp, 
            String entradaSaida, String origemDestino, String contribuinte, String nome, 
            String descricaoCompleta, Nullable<int> idGrupo, String dispositivoLegal, Nullable<int> idRegiao, 
            String idClienteTipo, String idProdTributacao, String nivelFiscalCFOP, Decimal aliqICMS, 
            String cSTICMS, bool baseICMSComCliche, bool baseICMSComFrete, bool baseICMSCOMIPI, 
            Decimal aliqIPI, String cSTIPI, String enquadramentoIPI, bool baseIPIComCliche, 
            bool baseIPIComFrete, bool iPIEmOutrosValores, Decimal aliqPIS, String cSTPIS, 
            bool basePISComCliche, bool basePISComFrete, Decimal aliqCOFINS, String cSTCOFINS, 
            bool baseCOFINSComCliche, bool baseCOFINSComFrete, bool freteEmDespesasAdd)
        {
            try
            {
                // The literal 0 sits in the reducaoBaseICMS slot, between baseICMSCOMIPI and
                // aliqIPI; keep that position if the DAO signature changes, or values would shift
                // into the wrong columns.
                daoContabil.insertDNatureza(idNatNovo, codNat, ativo, idEmp, entradaSaida, origemDestino,
                    contribuinte, nome, descricaoCompleta, idGrupo, dispositivoLegal, idRegiao, 
                    idClienteTipo, idProdTributacao, nivelFiscalCFOP, aliqICMS, cSTICMS, baseICMSComCliche,
                    baseICMSComFrete, baseICMSCOMIPI, 0, aliqIPI, cSTIPI, enquadramentoIPI, baseIPIComCliche, 
                    baseIPIComFrete, iPIEmOutrosValores, aliqPIS, cSTPIS, basePISComCliche, basePISComFrete, 
                    aliqCOFINS, cSTCOFINS, baseCOFINSComCliche, baseCOFINSComFrete, freteEmDespesasAdd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Full overload that lets the caller set reducaoBaseICMS; the other overload is this call
        /// with that value fixed at 0.
        /// </summary>
        public void insertDNatureza(int idNatNovo, String codNat, bool ativo, Nullable<int> idEmp,
            String entradaSaida, String origemDestino, String contribuinte, String nome,
            String descricaoCompleta, Nullable<int> idGrupo, String dispositivoLegal, Nullable<int> idRegiao,
            String idClienteTipo, String idProdTributacao, String nivelFiscalCFOP, Decimal aliqICMS,
            String cSTICMS, bool baseICMSComCliche, bool baseICMSComFrete, bool baseICMSCOMIPI, Decimal reducaoBaseICMS,
            Decimal aliqIPI, String cSTIPI, String enquadramentoIPI, bool baseIPIComCliche,
            bool baseIPIComFrete, bool iPIEmOutrosValores, Decimal aliqPIS, String cSTPIS,
            bool basePISComCliche, bool basePISComFrete, Decimal aliqCOFINS, String cSTCOFINS,
            bool baseCOFINSComCliche, bool baseCOFINSComFrete, bool freteEmDespesasAdd)
        {
            try
            {
                // All 36 values are forwarded in the same order as the parameter list.
                daoContabil.insertDNatureza(idNatNovo, codNat, ativo, idEmp, entradaSaida, origemDestino,
                    contribuinte, nome, descricaoCompleta, idGrupo, dispositivoLegal, idRegiao,
                    idClienteTipo, idProdTributacao, nivelFiscalCFOP, aliqICMS, cSTICMS, baseICMSComCliche,
                    baseICMSComFrete, baseICMSCOMIPI, reducaoBaseICMS, aliqIPI, cSTIPI, enquadramentoIPI, 
                    baseIPIComCliche, baseIPIComFrete, iPIEmOutrosValores, aliqPIS, cSTPIS, basePISComCliche, 
                    basePISComFrete, aliqCOFINS, cSTCOFINS, baseCOFINSComCliche, baseCOFINSComFrete, 
                    freteEmDespesasAdd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Changes only the active flag, leaving the rest of the nature untouched.
        /// </summary>
        public void updateDNaturezaAtivo(int idNat, bool ativo)
        {
            try
            {
                // No existence check: an unknown idNat is left for the DAO to handle.
                daoContabil.updateDNaturezaAtivo(idNat, ativo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Update without reducaoBaseICMS; like the matching insert, the DAO receives 0 for it, so
        /// calling this overload overwrites any reduction stored earlier.
        /// </summary>
        public void updateDNatureza(int idNat, String codNat, bool ativo, Nullable<int> idEmp,
            String entradaSaida, String origemDestino, String contribuinte, String nome,
            String descricaoCompleta, Nullable<int> idGrupo, String dispositivoLegal, Nullable<int> idRegiao,
            String idClienteTipo, String idProdTributacao, String nivelFiscalCFOP, Decimal aliqICMS,
            String cSTICMS, bool baseICMSComCliche, bool baseICMSComFrete, bool baseICMSCOMIPI,
            Decimal aliqIPI, String cSTIPI, String enquadramentoIPI, bool baseIPIComCliche,
            bool baseIPIComFrete, bool iPIEmOutrosValores, Decimal aliqPIS, String cSTPIS,
            bool basePISComCliche, bool basePISComFrete, Decimal aliqCOFINS, String cSTCOFINS,
            bool baseCOFINSComCliche, bool baseCOFINSComFrete, bool freteEmDespesasAdd)
        {
            try
            {
                // The 0 again fills the reducaoBaseICMS slot right after baseICMSCOMIPI.
                daoContabil.updateDNatureza(idNat, codNat, ativo, idEmp, entradaSaida, origemDestino,
                    contribuinte, nome, descricaoCompleta, idGrupo, dispositivoLegal, idRegiao,
                    idClienteTipo, idProdTributacao, nivelFiscalCFOP, aliqICMS, cSTICMS, baseICMSComCliche,
                    baseICMSComFrete, baseICMSCOMIPI, 0, aliqIPI, cSTIPI, enquadramentoIPI, baseIPIComCliche,
                    baseIPIComFrete, iPIEmOutrosValores, aliqPIS, cSTPIS, basePISComCliche, basePISComFrete,
                    aliqCOFINS, cSTCOFINS, baseCOFINSComCliche, baseCOFINSComFrete, freteEmDespesasAdd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Update overload that carries the caller's reducaoBaseICMS through unchanged.
        /// </summary>
        public void updateDNatureza(int idNat, String codNat, bool ativo, Nullable<int> idEmp,
            String entradaSaida, String origemDestino, String contribuinte, String nome,
            String descricaoCompleta, Nullable<int> idGrupo, String dispositivoLegal, Nullable<int> idRegiao,
            String idClienteTipo, String idProdTributacao, String nivelFiscalCFOP, Decimal aliqICMS,
            String cSTICMS, bool baseICMSComCliche, bool baseICMSComFrete, bool baseICMSCOMIPI, Decimal reducaoBaseICMS,
            Decimal aliqIPI, String cSTIPI, String enquadramentoIPI, bool baseIPIComCliche,
            bool baseIPIComFrete, bool iPIEmOutrosValores, Decimal aliqPIS, String cSTPIS,
            bool basePISComCliche, bool basePISComFrete, Decimal aliqCOFINS, String cSTCOFINS,
            bool baseCOFINSComCliche, bool baseCOFINSComFrete, bool freteEmDespesasAdd)
        {
            try
            {
                // Argument order mirrors the insert overload, with idNat in place of idNatNovo.
                daoContabil.updateDNatureza(idNat, codNat, ativo, idEmp, entradaSaida, origemDestino,
                    contribuinte, nome, descricaoCompleta, idGrupo, dispositivoLegal, idRegiao,
                    idClienteTipo, idProdTributacao, nivelFiscalCFOP, aliqICMS, cSTICMS, baseICMSComCliche,
                    baseICMSComFrete, baseICMSCOMIPI, reducaoBaseICMS, aliqIPI, cSTIPI, enquadramentoIPI,
                    baseIPIComCliche, baseIPIComFrete, iPIEmOutrosValores, aliqPIS, cSTPIS, basePISComCliche,
                    basePISComFrete, aliqCOFINS, cSTCOFINS, baseCOFINSComCliche, baseCOFINSComFrete,
                    freteEmDespesasAdd);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public int scalarDNaturezaMaxIdNat()
        {
            try
            {
                // Returns an int, not a nullable, so how an empty table is reported depends on the
                // DAO.
                return daoContabil.scalarDNaturezaMaxIdNat();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public string scalarDNaturezaMaxCodNatByCodNatComecaCom(string codNatComecaCom, int idEmp)
        {
            try
            {
                // Returns the DAO's string result for codes starting with the given prefix within
                // one company; a null result is passed through.
                return daoContabil.scalarDNaturezaMaxCodNatByCodNatComecaCom(codNatComecaCom, idEmp);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public Nullable<int> scalarDNaturezaMaxCodNatByCodNatIdEmp(string codNat, int idEmp)
        {
            try
            {
                // This method forwards to scalarDNaturezaIdNatByCodNatIdEmp, so it returns that
                // DAO value, nullable when no row matches the code and company.
                return daoContabil.scalarDNaturezaIdNatByCodNatIdEmp(codNat, idEmp);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region D_NaturezaTipoMovimento

        public void insertDNaturezaTipoMovimento(int idEmp, int idNat, String codTipoMov, String codNat)
        {
            try
            {
                // Links a nature to a movement type for one company; both the nature id and its
                // code are stored.
                daoContabil.insertDNaturezaTipoMovimento(idEmp, idNat, codTipoMov, codNat);
            }
            catch (Exception e)
            {
                // Uses lancarExcecaoInnerException rather than lancarExcecao, so failures here go
                // through a different helper than most of the class.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public void deleteDNaturezaTipoMovimento(int idEmp, int idNat, String codTipoMov)
        {
            try
            {
                // The delete is keyed by company, nature id and movement code, without the nature
                // code used by the insert.
                daoContabil.deleteDNaturezaTipoMovimento(idEmp, idNat, codTipoMov);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region D_Regiao

        public List<BD_DRegiao> getDRegiaoByTodos()
        {
            try
            {
                // Region list without any company filter.
                return daoContabil.getDRegiaoByTodos();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region CidadeIncentivoFiscal

        public List<BD_CidadeIncentivoFiscal> getCidadeIncentivoFiscalByIdCidade(int idCidade)
        {
            try
            {
                // A city can have several incentive rows, hence the list.
                return daoContabil.getCidadeIncentivoFiscalByIdCidade(idCidade);
            }
            catch (Exception ex)
            {
                // Same prefixed-message wrapping as the other lookup methods, keeping the original
                // as InnerException.
                throw new Exception("- erro ao obter cidade incentivo pelo id cidade (ServicoContabil): " + ex.Message, ex);
            }
        }

        #endregion

        #region StatusSuframa

        public BD_StatusSuframa getStatusSuframa(int idStatusSuframa)
        {
            try
            {
                // Single status row by id, forwarded directly.
                return this.daoContabil.getStatusSuframaByIdStatus(idStatusSuframa);
            }
            catch (Exception ex)
            {
                // Unlike the other prefixed messages, this one appends ex?.ToString(), which
                // includes the exception type and stack trace, not just ex.Message.
                throw new Exception("- erro ao obter status suframa pelo id status (ServicoContabil): " + ex?.ToString(), ex);
            }
        }


        #endregion

        #region Item_OutrosValores

        public void insertItemOutrosValores(int idEmp, Nullable<int> idOrc, Nullable<int> idPed, Nullable<int> idNota, int idSeqItem, int idTipoOutrosValores, Nullable<Decimal> valorOutros)
        {
            try
            {
                // The three nullable parent ids and the nullable value are passed through
                // untouched; the service does not check which of them is set.
                daoContabil.insertItemOutrosValores(idEmp, idOrc, idPed, idNota, idSeqItem, idTipoOutrosValores, valorOutros);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }


        #endregion

        #region tributo

        public SC_Tributo getTribIPI(int idTipoMov, String idCliente, int idProd, 
            Decimal quant, Decimal precoUnitario, Decimal valorCliche, Decimal valorFrete, Decimal valorDesconto)
        {
            try
            {
                // All monetary inputs go to the DAO unchanged; quantity, price, cliché, freight
                // and discount values are not validated here.
                return this.daoContabil.getTribIPI(idTipoMov, idCliente, idProd, quant, precoUnitario, valorCliche, valorFrete, valorDesconto);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public SC_Tributo getTribICMS(int idEmp, String idCliente, int idTipoMov, 
            Decimal valorIPI, Decimal quantidade, Decimal precoUnitario, Decimal valorCliche, 
            Decimal valorFrete, Decimal valorDesconto)
        {
            try
            {
                // Takes valorIPI as an input, so the caller must already have the IPI amount
                // before asking for ICMS.
                return this.daoContabil.getTribICMS(idEmp, idCliente, idTipoMov, 
                    valorIPI, quantidade, precoUnitario, valorCliche,
                    valorFrete, valorDesconto);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public SC_Tributo getTribPIS()
        {
            // No try block, unlike most methods: exceptions from getTribPIS and the other
            // parameterless getters below reach the caller without any wrapping.
            return this.daoContabil.getTribPIS();
        }

        public SC_Tributo getTribCOFINS()
        {
            // Parameterless like getTribPIS; whatever SC_Tributo the DAO builds is returned as is.
            return this.daoContabil.getTribCOFINS();
        }

        public SC_Tributo getTribISS()
        {
            // Unwrapped like the other parameterless tax getters.
            return this.daoContabil.getTribISS();
        }

        public SC_Tributo getTribISSRF()
        {
            // Unwrapped; no inputs, so the result depends only on the DAO.
            return this.daoContabil.getTribISSRF();
        }

        public SC_Tributo getTribIRRF()
        {
            // Unwrapped parameterless getter, separate from getTribIRRFByIdTribServico below.
            return this.daoContabil.getTribIRRF();
        }

        public SC_Tributo getTribFCP()
        {
            // Unwrapped parameterless getter.
            return this.daoContabil.getTribFCP();
        }

        public SC_DifalICMS getTribDifalICMS()
        {
            // Returns SC_DifalICMS rather than SC_Tributo; also unwrapped.
            return this.daoContabil.getTribDifalICMS();
        }

        public String scalarCodSitTribICMS()
        {
            // String scalar forwarded without a try block, so failures are not wrapped.
            return this.daoContabil.scalarCodSitTribICMS();
        }

        public BD_TipoRecCaixaFatura getTipoRecCaixaFaturaByAprazoUsaTrib(bool isAprazo, bool usaTributo)
        {
            try
            {
                // Chooses the receipt type from two flags together: forward or cash, and whether
                // taxes are used.
                return this.daoContabil.getTipoRecCaixaFaturaByAprazoUsaTrib(isAprazo, usaTributo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_TribAproximado getTribAproximadoByNcmDataAtual(String codNcm, DateTime dataAtual)
        {
            try
            {
                // The reference date is supplied by the caller rather than read from the clock
                // here, so callers decide which date's rates apply.
                return daoContabil.getTribAproximadoByNcmDataAtual(codNcm, dataAtual);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public SC_TipoCSTICMS getTipoCSTICMS(String codCSTICMS)
        {
            try
            {
                // Single lookup returning the script type SC_TipoCSTICMS, while the list method
                // below returns BD_TipoCSTICMS rows.
                return daoContabil.getTipoCSTICMS(codCSTICMS);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_TipoCSTICMS> getTipoCSTICMSByTodos()
        {
            try
            {
                // Full CST ICMS table without filtering.
                return daoContabil.getTipoCSTICMSByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_TipoCSTIPI> getTipoCSTIPIByTodos()
        {
            try
            {
                // Full CST IPI table without filtering.
                return daoContabil.getTipoCSTIPIByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_TipoCSTPISCOFINS> getTipoCSTPISCOFINSByTodos()
        {
            try
            {
                // One shared table serves both PIS and COFINS CST codes.
                return daoContabil.getTipoCSTPISCOFINSByTodos();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public SC_TribICMSST getTribICMSSTScript(int idEmp, string codNcm, string uf)
        {
            try
            {
                // Lookup keyed by company, NCM code and state, forwarded unchanged.
                return daoContabil.getTribICMSSTScript(idEmp, codNcm, uf);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_TribICMSAliq getTribICMSAliqByEmpProdTribUFContribuinteFinalidade(int idEmp, int idProdTributacao, int idTribOperacao, string UF, int isContribuinte, int idTribFinalidade)
        {
            try
            {
                // isContribuinte is an int here, while the base lookup below takes a bool for the
                // same concept; pass the form each signature expects.
                return daoContabil.getTribICMSAliqByEmpProdTribUFContribuinteFinalidade(idEmp, idProdTributacao, idTribOperacao, UF, isContribuinte, idTribFinalidade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_TribICMSBase getTribICMSBaseByEmpContribuinteFimRevenda(int idEmp, bool isContribuinte, bool isFimRevenda)
        {
            try
            {
                // Base row chosen by company plus two flags: contributor status and resale
                // purpose.
                return daoContabil.getTribICMSBaseByEmpContribuinteFimRevenda(idEmp, isContribuinte, isFimRevenda);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_TribDispositivoLegal> getTribDispositivoLegalByIdIcmsAliq(int idIcmsAliq)
        {
            try
            {
                // An ICMS rate row can have several legal provisions, hence the list.
                return daoContabil.getTribDispositivoLegalByIdIcmsAliq(idIcmsAliq);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_TribDispositivoLegal getTribDispositivoLegalByIdDispositivoLegal(int idDispositivoLegal)
        {
            try
            {
                // Single legal provision by its own id.
                return daoContabil.getTribDispositivoLegalByIdDispositivoLegal(idDispositivoLegal);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        // TribCSRF
        /// <summary>
        /// tributação por serviço, PIS Cofins CSLL retidos
        /// </summary>
        /// <param name="idTribServico"></param>
        /// <param name="isOptantePeloSimplesCliente"></param>
        /// <returns></returns>
        public BD_TribCSRF getTribCSRFByIdTribServicoIsOptanteSimples(int idTribServico, bool isOptantePeloSimplesCliente)
        {
            try
            {
                // Result depends on both the service taxation id and whether the customer opts
                // into the Simples regime.
                return daoContabil.getTribCSRFByIdTribServicoIsOptanteSimples(idTribServico, isOptantePeloSimplesCliente);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        // TribIRRF
        /// <summary>
        /// tributação por serviço, IR retido
        /// </summary>
        /// <param name="idTribServico"></param>
        /// <returns></returns>
        public BD_TribIRRF getTribIRRFByIdTribServico(int idTribServico)
        {
            try
            {
                // IRRF row for a service taxation id, forwarded directly.
                return daoContabil.getTribIRRFByIdTribServico(idTribServico);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        // TribIPI_BalcaoSuspenso
        /// <summary>
        /// percentual de ipi balcão suspenso da empresa
        /// </summary>
        /// <param name="idEmp"></param>
        /// <param name="ativo"></param>
        /// <returns></returns>
        public BD_TribIPIBalcaoSuspenso getTribIPIBalcaoSuspensoByIdEmpAtivo(int idEmp, bool ativo)
        {
            try
            {
                // Filters by company and active flag in the DAO query.
                return daoContabil.getTribIPIBalcaoSuspensoByIdEmpAtivo(idEmp, ativo);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_TribIPIBalcaoSuspenso getTribIPIBalcaoSuspensoByIdEmp(int idEmp)
        {
            try
            {
                // Same lookup without the active filter, so it may return an inactive row.
                return daoContabil.getTribIPIBalcaoSuspensoByIdEmp(idEmp);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        // TribISS

        public BD_TribISS getTribISSByIdTribServicoIdCidade(int idTribServico, int idCidade)
        {
            try
            {
                // Rate is keyed by both service taxation and city, so the same service can have a
                // different ISS row per city.
                return daoContabil.getTribISSByIdTribServicoIdCidade(idTribServico, idCidade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_TribISSRF getTribISSRFByEmitenteSimples(Boolean emitenteIsOptanteSimples)
        {
            try
            {
                // Chooses the ISS withholding row only by whether the issuer opts into the Simples
                // regime.
                return daoContabil.getTribISSRFByEmitenteSimples(emitenteIsOptanteSimples);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

    }
}
