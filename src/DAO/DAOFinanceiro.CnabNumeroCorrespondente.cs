/*
 * Reads and maintains number ranges kept per company and bank in DUPCNABNUMEROCORRESPONDENTE, each
 * with a start, an end and the last number used. Reads run against uNIPRODEntities and are copied
 * into BD_CnabNumeroCorrespondente by getDupCnabNumeroCorrespondenteByPK, and lists are sorted by
 * NUMEROINICIO and then by id. One read projects straight into SC_CnabNumeroCorrespondente with
 * the company and bank names. Writes add, remove or change rows and call SaveChanges on
 * uNIPRODEntitiesModificacao. GetDupCnabNumeroCorrespondenteByDisponivel judges a range by the
 * NUMEROATUAL that UpdateDupCnabNumeroCorrespondenteAtualById writes, so a range is offered only
 * until that value reaches NUMEROFIM.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region CnabNumeroCorrespondente

        /// <summary>
        /// Copia a faixa de números do banco para BD_CnabNumeroCorrespondente. Null entra, null sai.
        /// </summary>
        private BD_CnabNumeroCorrespondente getDupCnabNumeroCorrespondenteByPK(DUPCNABNUMEROCORRESPONDENTE numeroEntity)
        {
            // Any exception, including one raised during the copy, is passed to
            // Excecao.lancarExcecao, and whatever that returns is thrown.
            try
            {
                BD_CnabNumeroCorrespondente numero = null;
                // FirstOrDefault gives a null row when nothing matches. That leaves numero null,
                // so callers get null rather than an empty object.
                if (numeroEntity != null)
                {
                    numero = new BD_CnabNumeroCorrespondente()
                    {
                        IDNUMEROCORRESPONDENTE = numeroEntity.IDNUMEROCORRESPONDENTE,
                        IDEMP = numeroEntity.IDEMP,
                        IDBANCO = numeroEntity.IDBANCO,
                        NUMEROINICIO = numeroEntity.NUMEROINICIO,
                        NUMEROFIM = numeroEntity.NUMEROFIM,
                        NUMEROATUAL = numeroEntity.NUMEROATUAL
                    };
                }
                return numero;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// This method has no try of its own. Both callers wrap it and route failures through
        /// Excecao.lancarExcecao.
        /// </summary>
        private List<BD_CnabNumeroCorrespondente> preencheListaDupCnabNumeroCorrespondente(IQueryable<DUPCNABNUMEROCORRESPONDENTE> query)
        {
            List<BD_CnabNumeroCorrespondente> listaNumero = new List<BD_CnabNumeroCorrespondente>();
            // The database does the sort, and ToList runs the query before the loop, so the copy
            // runs in memory on rows already loaded. Ranges with the same NUMEROINICIO fall back
            // to the id, which keeps the order the same between calls.
            foreach (DUPCNABNUMEROCORRESPONDENTE numeroEntity in query.OrderBy(row => row.NUMEROINICIO).ThenBy(row => row.IDNUMEROCORRESPONDENTE).ToList())
            {
                listaNumero.Add(getDupCnabNumeroCorrespondenteByPK(numeroEntity));
            }
            return listaNumero;
        }

        #region Keys

        /// <summary>
        /// Returns null when no row has the id.
        /// </summary>
        public BD_CnabNumeroCorrespondente GetDupCnabNumeroCorrespondenteById(int idNumeroCorrespondente)
        {
            try
            {
                return getDupCnabNumeroCorrespondenteByPK(ConexaoEntity.uNIPRODEntities.DUPCNABNUMEROCORRESPONDENTE
                    .FirstOrDefault(row => row.IDNUMEROCORRESPONDENTE == idNumeroCorrespondente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// A primeira faixa (menor NUMEROINICIO) da empresa e do banco que ainda tem número livre:
        /// NUMEROATUAL null (nenhum usado) ou menor que NUMEROFIM. Null quando não há.
        /// </summary>
        public BD_CnabNumeroCorrespondente GetDupCnabNumeroCorrespondenteByDisponivel(int idEmp, int idBanco)
        {
            try
            {
                // Example: with ranges 1000-1999 (NUMEROATUAL 1999) and 2000-2999 (NUMEROATUAL
                // null), the first fails NUMEROATUAL < NUMEROFIM and the second is returned. A
                // range whose NUMEROATUAL has gone past NUMEROFIM is skipped as well.
                return getDupCnabNumeroCorrespondenteByPK(ConexaoEntity.uNIPRODEntities.DUPCNABNUMEROCORRESPONDENTE
                    .Where(row => row.IDEMP == idEmp && row.IDBANCO == idBanco &&
                                  (row.NUMEROATUAL == null || row.NUMEROATUAL < row.NUMEROFIM))
                    .OrderBy(row => row.NUMEROINICIO).ThenBy(row => row.IDNUMEROCORRESPONDENTE)
                    .FirstOrDefault());
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_CnabNumeroCorrespondente> GetDupCnabNumeroCorrespondenteByIdEmpIdBanco(int idEmp, int idBanco)
        {
            try
            {
                // Uses the same company and bank filter as the availability query but without the
                // free-number test, so used-up ranges are included.
                return preencheListaDupCnabNumeroCorrespondente(ConexaoEntity.uNIPRODEntities.DUPCNABNUMEROCORRESPONDENTE
                    .Where(row => row.IDEMP == idEmp && row.IDBANCO == idBanco));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Script

        /// <summary>
        /// Faixas da empresa no banco do caixa idCaixa (CAIXA.IDBANCO), com os nomes da empresa e do banco.
        /// </summary>
        public List<SC_CnabNumeroCorrespondente> GetDupCnabNumeroCorrespondenteyIdEmpIdCaixa(int idEmp, int idCaixa)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The CAIXA test is a correlated Any, so a row is kept only if cash register
                // idCaixa exists and points at the row's bank; an unknown idCaixa gives an empty
                // list. The names come through the EMPRESA and BANCO navigations inside the query,
                // so they are read in the same query as the ranges.
                return (
                    from row in contexto.DUPCNABNUMEROCORRESPONDENTE
                    where row.IDEMP == idEmp &&
                          contexto.CAIXA.Any(caixa => caixa.IDCAIXA == idCaixa && caixa.IDBANCO == row.IDBANCO)
                    orderby row.NUMEROINICIO, row.IDNUMEROCORRESPONDENTE
                    select new SC_CnabNumeroCorrespondente
                    {
                        IDNUMEROCORRESPONDENTE = row.IDNUMEROCORRESPONDENTE,
                        IDEMP = row.IDEMP,
                        NOMEEMPRESA = row.EMPRESA.NOME,
                        IDBANCO = row.IDBANCO,
                        NOMEBANCO = row.BANCO.NOMEBANCO,
                        NUMEROINICIO = row.NUMEROINICIO,
                        NUMEROFIM = row.NUMEROFIM,
                        NUMEROATUAL = row.NUMEROATUAL
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        public List<BD_CnabNumeroCorrespondente> GetDupCnabNumeroCorrespondenteByTodos()
        {
            try
            {
                // Returns every range of every company and bank, in the shared sort order.
                return preencheListaDupCnabNumeroCorrespondente(ConexaoEntity.uNIPRODEntities.DUPCNABNUMEROCORRESPONDENTE);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Grava numeroAtual como o último número usado da faixa.
        /// </summary>
        public void UpdateDupCnabNumeroCorrespondenteAtualById(int idNumeroCorrespondente, long numeroAtual)
        {
            try
            {
                // The row is looked up by id. When none exists, nothing is saved and no error is
                // raised.
                DUPCNABNUMEROCORRESPONDENTE numero = ConexaoEntity.uNIPRODEntities.DUPCNABNUMEROCORRESPONDENTE
                    .FirstOrDefault(row => row.IDNUMEROCORRESPONDENTE == idNumeroCorrespondente);
                if (numero != null)
                {
                    // Nothing here ties numeroAtual to NUMEROINICIO or NUMEROFIM. Once it equals
                    // NUMEROFIM, the range stops being offered as available.
                    numero.NUMEROATUAL = numeroAtual;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void UpdateDupCnabNumeroCorrespondenteInicioFimById(int idNumeroCorrespondente, long numeroInicio, long numeroFim)
        {
            try
            {
                DUPCNABNUMEROCORRESPONDENTE numero = ConexaoEntity.uNIPRODEntities.DUPCNABNUMEROCORRESPONDENTE
                    .FirstOrDefault(row => row.IDNUMEROCORRESPONDENTE == idNumeroCorrespondente);
                if (numero != null)
                {
                    // NUMEROATUAL keeps its value, so shrinking a range below it takes the range
                    // off the available list. Example: bounds 1000-1999 with NUMEROATUAL 1500
                    // changed to 1000-1400 make 1500 < 1400 false.
                    numero.NUMEROINICIO = numeroInicio;
                    numero.NUMEROFIM = numeroFim;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// Nova faixa, ainda sem número usado (NUMEROATUAL null).
        /// </summary>
        public void InsertDupCnabNumeroCorrespondente(int idEmp, int idBanco, long numeroInicio, long numeroFim)
        {
            try
            {
                // A null NUMEROATUAL passes the availability query's test whatever the bounds are,
                // even if numeroInicio is greater than numeroFim.
                DUPCNABNUMEROCORRESPONDENTE numero = new DUPCNABNUMEROCORRESPONDENTE()
                {
                    IDEMP = idEmp,
                    IDBANCO = idBanco,
                    NUMEROINICIO = numeroInicio,
                    NUMEROFIM = numeroFim,
                    NUMEROATUAL = null
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.DUPCNABNUMEROCORRESPONDENTE.Add(numero);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Delete

        public void DeleteDupCnabNumeroCorrespondente(int idNumeroCorrespondente)
        {
            try
            {
                // Nothing happens when the id is not found.
                DUPCNABNUMEROCORRESPONDENTE numero = ConexaoEntity.uNIPRODEntities.DUPCNABNUMEROCORRESPONDENTE
                    .FirstOrDefault(row => row.IDNUMEROCORRESPONDENTE == idNumeroCorrespondente);
                if (numero != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DUPCNABNUMEROCORRESPONDENTE.Remove(numero);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #endregion
    }
}
