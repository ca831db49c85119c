/*
 * Reads and writes NATUREZAFINANCEIRA rows. Reads query ConexaoEntity.uNIPRODEntities and turn
 * each entity into a BD_NaturezaFinanceira through getNaturezaFinanceiraByPK; list reads go
 * through getNaturezaFinanceiraByLista. Writes load or add entities on
 * ConexaoEntity.uNIPRODEntitiesModificacao and call SaveChanges on that same context, because a
 * context only persists entities it tracks. Every public method passes a caught exception to
 * Excecao and throws what Excecao returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region NaturezaFinanceira

        /// <summary>
        /// Shared list builder. ToList runs the query once and completes it, and then each entity
        /// is mapped in memory. An empty query gives an empty list, never null. It has no try/catch
        /// of its own, so the public callers' try/catch handles its errors.
        /// </summary>
        private List<BD_NaturezaFinanceira> getNaturezaFinanceiraByLista(IQueryable<NATUREZAFINANCEIRA> listaNaturezaFinanceiraEntity)
        {
            List<BD_NaturezaFinanceira> listaNaturezaFinanceira = new List<BD_NaturezaFinanceira>();
            foreach (NATUREZAFINANCEIRA naturezaFinanceiraEntity in listaNaturezaFinanceiraEntity.ToList())
            {
                listaNaturezaFinanceira.Add(getNaturezaFinanceiraByPK(naturezaFinanceiraEntity));
            }
            return listaNaturezaFinanceira;
        }

        public List<BD_NaturezaFinanceira> getNaturezaFinanceiraByTodos()
        {
            try
            {
                // The whole table is read with no filter or ordering, so rows come back in
                // whatever order the database returns.
                return getNaturezaFinanceiraByLista(ConexaoEntity.uNIPRODEntities.NATUREZAFINANCEIRA);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_NaturezaFinanceira> getNaturezaFinanceiraByAtivo(short ativo)
        {
            try
            {
                // The Where stays on the IQueryable, so the ATIVO filter becomes part of the
                // database query. For example, ativo 1 returns only rows whose ATIVO is 1.
                return getNaturezaFinanceiraByLista(ConexaoEntity.uNIPRODEntities.NATUREZAFINANCEIRA.Where(row => row.ATIVO == ativo));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_NaturezaFinanceira getNaturezaFinanceiraByIdNatFin(int idNatFin)
        {
            try
            {
                // FirstOrDefault gives null when no row matches, and getNaturezaFinanceiraByPK
                // passes that null on, so callers get null for an unknown id.
                NATUREZAFINANCEIRA naturezaFinanceiraEntity = ConexaoEntity.uNIPRODEntities.NATUREZAFINANCEIRA.FirstOrDefault(row => row.IDNATFIN == idNatFin);
                return getNaturezaFinanceiraByPK(naturezaFinanceiraEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_NaturezaFinanceira> getNaturezaFinanceiraByAtivoMovimento(short ativo, short movimento)
        {
            try
            {
                // Both conditions must hold. For example, ativo 1 with movimento 0 leaves out
                // active rows whose MOVIMENTO is 1.
                return getNaturezaFinanceiraByLista(ConexaoEntity.uNIPRODEntities.NATUREZAFINANCEIRA.Where(row => row.ATIVO == ativo && row.MOVIMENTO == movimento));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_NaturezaFinanceira getNaturezaFinanceiraByCodigo(string codigo)
        {
            try
            {
                // The match on CODIGO is exact. If several rows share a code, FirstOrDefault takes
                // one of them with no set order, and no match gives null.
                NATUREZAFINANCEIRA naturezaFinanceiraEntity = ConexaoEntity.uNIPRODEntities.NATUREZAFINANCEIRA.FirstOrDefault(row => row.CODIGO == codigo);
                return getNaturezaFinanceiraByPK(naturezaFinanceiraEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Natureza inexistente: nada muda.
        /// </summary>
        public void setNaturezaFinanceiraUpdateAtivo(int idNatFin, short ativo)
        {
            try
            {
                // The row is read from the modification context because the SaveChanges below runs
                // on that context and only writes entities it tracks.
                NATUREZAFINANCEIRA naturezaFinanceiraEntity = ConexaoEntity.uNIPRODEntitiesModificacao.NATUREZAFINANCEIRA.FirstOrDefault(row => row.IDNATFIN == idNatFin);
                if (naturezaFinanceiraEntity != null)
                {
                    naturezaFinanceiraEntity.ATIVO = ativo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void setNaturezaFinanceiraUpdateTelaDetalhes(int idNatFin, string codigo, string descricao, string descricaoAux, short ativo, short movimento)
        {
            try
            {
                // Every listed column is overwritten with the arguments, nulls included. CODGRUPO
                // is not touched, so it keeps its stored value.
                NATUREZAFINANCEIRA naturezaFinanceiraEntity = ConexaoEntity.uNIPRODEntitiesModificacao.NATUREZAFINANCEIRA.FirstOrDefault(row => row.IDNATFIN == idNatFin);
                if (naturezaFinanceiraEntity != null)
                {
                    naturezaFinanceiraEntity.CODIGO = codigo;
                    naturezaFinanceiraEntity.DESCRICAO = descricao;
                    naturezaFinanceiraEntity.DESCRICAOAUX = descricaoAux;
                    naturezaFinanceiraEntity.ATIVO = ativo;
                    naturezaFinanceiraEntity.MOVIMENTO = movimento;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void insertNaturezaFinanceira(string codigo, string descricao, string descricaoAux, short ativo, short movimento)
        {
            try
            {
                // IDNATFIN and CODGRUPO are not set by this code.
                NATUREZAFINANCEIRA naturezaFinanceiraEntity = new NATUREZAFINANCEIRA
                {
                    CODIGO = codigo,
                    DESCRICAO = descricao,
                    DESCRICAOAUX = descricaoAux,
                    ATIVO = ativo,
                    MOVIMENTO = movimento
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.NATUREZAFINANCEIRA.Add(naturezaFinanceiraEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // Insert failures go to Excecao.lancarExcecaoInnerException instead of
                // lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
