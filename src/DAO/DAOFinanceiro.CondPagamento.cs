/*
 * Reads payment conditions and their installments through the read context, copying each entity
 * into a BD_ model or projecting it into a script model. List queries are built as IQueryable
 * filters by company, by purchase or sale plan, or by advance status, then handed to
 * getCondPagamentoByLista, which runs them and maps each row through getCondPagamentoByPK. The
 * advance test is used twice: as written for a company's advance conditions, and negated for the
 * script list of the other conditions. The advance test means installments are present and every
 * PRAZO is at or below zero. Every public method passes failures through Excecao.lancarExcecao and
 * throws what it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region CondPagamento

        // Condição de adiantamento: tem parcelas e todas vencem no dia ou antes (PRAZO <= 0), isto
        // é, é paga antes da entrega.

        private List<BD_CondPagamento> getCondPagamentoByLista(IQueryable<CONDPAGAMENTO> listaCondPagamentoEntity)
        {
            // There is no try/catch here because the public callers wrap this call, so a database
            // error surfaces through their Excecao handler.
            List<BD_CondPagamento> listaCondPagamento = new List<BD_CondPagamento>();
            // ToList runs the filtered query once in the database, and the mapping below then runs
            // in memory on the loaded rows.
            foreach (CONDPAGAMENTO condPagamentoEntity in listaCondPagamentoEntity.ToList())
            {
                listaCondPagamento.Add(getCondPagamentoByPK(condPagamentoEntity));
            }
            return listaCondPagamento;
        }

        public BD_CondPagamento getCondPagamentoByIdCondPag(int idCondPag)
        {
            try
            {
                // FirstOrDefault yields null when no condition has this id, and that null is
                // passed unchanged to getCondPagamentoByPK.
                CONDPAGAMENTO condPagamentoEntity = ConexaoEntity.uNIPRODEntities.CONDPAGAMENTO.FirstOrDefault(row => row.IDCONDPAG == idCondPag);
                return getCondPagamentoByPK(condPagamentoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As condições da empresa (CONDPAGAMENTOEMPRESA) do plano de venda (PLANOVENDA = 1).
        /// </summary>
        public List<BD_CondPagamento> getCondPagamentoByIdEmpVenda(int idEmp)
        {
            try
            {
                // EMPRESA is a collection on the condition, so Any matches a condition linked to
                // idEmp among possibly several companies. A linked condition is still left out
                // when PLANOVENDA is not 1.
                return getCondPagamentoByLista(ConexaoEntity.uNIPRODEntities.CONDPAGAMENTO.Where(row => row.EMPRESA.Any(emp => emp.IDEMP == idEmp) && row.PLANOVENDA == 1));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As condições da empresa do plano de compra (PLANOCOMPRA = 1).
        /// </summary>
        public List<BD_CondPagamento> getCondPagamentoByIdEmpCompra(int idEmp)
        {
            try
            {
                // This uses the same company filter as the sale version, but tests PLANOCOMPRA. A
                // condition flagged for both plans appears in both lists.
                return getCondPagamentoByLista(ConexaoEntity.uNIPRODEntities.CONDPAGAMENTO.Where(row => row.EMPRESA.Any(emp => emp.IDEMP == idEmp) && row.PLANOCOMPRA == 1));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_CondPagamento> getCondPagamentoByTodas()
        {
            try
            {
                // The whole table is passed as the query with no filter or ordering, so rows come
                // in database order.
                return getCondPagamentoByLista(ConexaoEntity.uNIPRODEntities.CONDPAGAMENTO);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As condições de adiantamento da empresa.
        /// </summary>
        public List<BD_CondPagamento> getCondPagamentoByIdEmpAdiantamentos(int idEmp)
        {
            try
            {
                // The Any() check is required because All over an empty set is true; without it, a
                // condition with no installments would count as an advance. Example: prazos 0 and
                // -5 match, prazos 0 and 30 do not, and no prazos at all does not.
                return getCondPagamentoByLista(ConexaoEntity.uNIPRODEntities.CONDPAGAMENTO.Where(row => row.EMPRESA.Any(emp => emp.IDEMP == idEmp) &&
                                                   row.CONDPAGAMENTOPRAZO.Any() && row.CONDPAGAMENTOPRAZO.All(prazo => prazo.PRAZO <= 0)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Script

        /// <summary>
        /// As condições que não são de adiantamento, com o prazo da primeira parcela (0 sem parcelas).
        /// </summary>
        public List<SC_CondPagamentoClienteApp> getCondPagamentoScriptClienteAppByNaoAdiantamento()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The negated advance test keeps conditions with no installments and those with at
                // least one positive PRAZO. The projection runs in the database and fills every
                // field except PRAZO1.
                List<SC_CondPagamentoClienteApp> lista = contexto.CONDPAGAMENTO
                    .Where(row => !(row.CONDPAGAMENTOPRAZO.Any() && row.CONDPAGAMENTOPRAZO.All(prazo => prazo.PRAZO <= 0)))
                    .Select(row => new SC_CondPagamentoClienteApp
                    {
                        IDCONDPAG = row.IDCONDPAG,
                        DESCRICAO = row.DESCRICAO,
                        PLANOCOMPRA = row.PLANOCOMPRA,
                        PLANOVENDA = row.PLANOVENDA,
                        NUMPARCELAS = row.NUMPARCELAS,
                        FORMAPAGAMENTO = row.FORMAPAGAMENTO
                    }).ToList();

                // O prazo da primeira parcela é lido à parte (o provedor SQLite não traduz
                // FirstOrDefault dentro da projeção).
                List<CONDPAGAMENTOPRAZO> listaPrazo = contexto.CONDPAGAMENTOPRAZO.OrderBy(prazo => prazo.NSEQCONDPAG).ToList();
                // listaPrazo holds the installments of every condition sorted by NSEQCONDPAG, so
                // the first match for an id is its lowest-sequence installment. Example: NSEQ 1
                // with PRAZO 30 and NSEQ 2 with PRAZO 60 give PRAZO1 = 30.
                foreach (SC_CondPagamentoClienteApp condPagamento in lista)
                {
                    CONDPAGAMENTOPRAZO primeiraParcela = listaPrazo.FirstOrDefault(prazo => prazo.IDCONDPAG == condPagamento.IDCONDPAG);
                    // A condition without installments gets 0, the same value an installment due
                    // on day zero would give.
                    condPagamento.PRAZO1 = primeiraParcela == null ? 0 : primeiraParcela.PRAZO;
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Scalar

        /// <summary>
        /// Nulo quando a condição não existe.
        /// </summary>
        public string scalarCondPagamentoDescByIdCondPag(int idCondPag)
        {
            try
            {
                // Select before FirstOrDefault fetches only the DESCRICAO column, and an absent id
                // leaves FirstOrDefault with no row to return.
                return ConexaoEntity.uNIPRODEntities.CONDPAGAMENTO.Where(row => row.IDCONDPAG == idCondPag).Select(row => row.DESCRICAO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nulo quando a condição não existe.
        /// </summary>
        public bool? scalarCondPagamentoIsAprazoEntregaByIdCondPag(int idCondPag)
        {
            try
            {
                // The cast to bool? is what lets FirstOrDefault return null for a missing id.
                // Without it, an empty result would give false, which could not be told apart from
                // a stored false.
                return ConexaoEntity.uNIPRODEntities.CONDPAGAMENTO.Where(row => row.IDCONDPAG == idCondPag).Select(row => (bool?)row.ISAPRAZOENTREGA).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #endregion

        #region CondPagamentoPrazo

        /// <summary>
        /// As parcelas da condição, pela ordem de NSEQCONDPAG.
        /// </summary>
        public List<BD_CondPagamentoPrazo> getCondPagamentoPrazoByIdCondPag(int idCondPag)
        {
            try
            {
                List<BD_CondPagamentoPrazo> listaCondPagamentoPrazo = new List<BD_CondPagamentoPrazo>();
                // Filtering and ordering run in the database, and an id with no installments gives
                // an empty list.
                foreach (CONDPAGAMENTOPRAZO condPagamentoPrazoEntity in ConexaoEntity.uNIPRODEntities.CONDPAGAMENTOPRAZO.Where(row => row.IDCONDPAG == idCondPag).OrderBy(row => row.NSEQCONDPAG).ToList())
                {
                    listaCondPagamentoPrazo.Add(getCondPagamentoPrazoByPK(condPagamentoPrazoEntity));
                }
                return listaCondPagamentoPrazo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_CondPagamentoPrazo getCondPagamentoPrazoByIdCondPagNseq(int idCondPag, int nseqCondPag)
        {
            try
            {
                // Both key parts must match; a missing pair hands null to
                // getCondPagamentoPrazoByPK.
                CONDPAGAMENTOPRAZO condPagamentoPrazoEntity = ConexaoEntity.uNIPRODEntities.CONDPAGAMENTOPRAZO.FirstOrDefault(row => row.IDCONDPAG == idCondPag && row.NSEQCONDPAG == nseqCondPag);
                return getCondPagamentoPrazoByPK(condPagamentoPrazoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
