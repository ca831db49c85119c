/*
 * Reads and writes inventory runs (INVENTARIOAPURACAO) for a product, usually scoped to a company
 * (IDEMP). It finds a run by comparing the totals of its INVENTARIO rows, rewrites the opening and
 * final quantities, prices and user on existing runs, inserts new runs and counts runs that match.
 * Runs with CONFIRMADO 0 or 1 are the ones considered in most lookups. Queries read through
 * ConexaoEntity.uNIPRODEntities, while every save calls SaveChanges on
 * ConexaoEntity.uNIPRODEntitiesModificacao. Each method rethrows any failure as the exception
 * built by Excecao.lancarExcecaoInnerException.
 */
using System;
using System.Linq;

namespace CamadaDados.DAO
{    
    internal partial class DAOCompra
    {
        #region InventarioApuracao
        public void updateInventarioApuracaoQuantInicialPrecoMedioInicialByInventario(int idProd, decimal saldoInicial, decimal precoMedioInicial, int idEmp)
        {
            try
            {
                // Pairs each INVENTARIO row with its run and keeps the product's rows for this
                // company whose run has CONFIRMADO 0 or 1. It groups them by IDAPURACAO and keeps
                // runs whose summed SALDOINICIAL and averaged PRECOMEDIO equal the arguments
                // exactly. For example, rows with balances 4 and 6 and prices 10 and 12 match
                // saldoInicial 10 and precoMedioInicial 11.
                var aux =
                    from row in ConexaoEntity.uNIPRODEntities.INVENTARIO
                    select new { INVENTARIO = row, INVENTARIOAPURACAO = row.INVENTARIOAPURACAO } into row
                    where row.INVENTARIO.IDPRD == idProd && row.INVENTARIO.IDEMP == idEmp && row.INVENTARIOAPURACAO != null && (row.INVENTARIOAPURACAO.CONFIRMADO == 0 || row.INVENTARIOAPURACAO.CONFIRMADO == 1)
                    group row by new { row.INVENTARIO.IDAPURACAO } into grupo
                    where grupo.Sum(row => row.INVENTARIO.SALDOINICIAL) == saldoInicial && grupo.Average(row => row.INVENTARIO.PRECOMEDIO) == precoMedioInicial
                    select grupo.Key.IDAPURACAO;

                // No ordering is applied, so if several runs match, the database decides which id
                // comes first. With no match the result is null and nothing is written.
                int? idApuracao = aux.FirstOrDefault();
                if (idApuracao != null)
                {
                    // Loads the run entity itself so its opening quantity and price can be set.
                    INVENTARIOAPURACAO vo = ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO.FirstOrDefault(row => row.IDAPURACAO == idApuracao);
                    if (vo != null)
                    {
                        vo.QUANTINICIAL = saldoInicial;
                        vo.PRECOMEDIOINICIAL = precoMedioInicial;

                        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Overwrites quantities, prices and user on every run of the product with CONFIRMADO 0. No
        /// IDEMP filter is applied here, so the product's runs in all companies are included.
        /// </summary>
        public void updateInventarioApuracaoSaldoFinal(int idProd, decimal quantInicial, decimal quantFinal, decimal precoMedioInicial, decimal precoMedioFinal, String usuario)
        {
            try
            {
                //Recupera a apuração confirmada e atualiza os saldos finais
                IQueryable<INVENTARIOAPURACAO> invApuraConf = from row in ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO
                                                              where row.IDPRD == idProd && row.CONFIRMADO == 0
                                                              select row;

                // Count() sends its own query to the database, and the foreach below runs the
                // query again to load the rows it changes.
                if (invApuraConf != null && invApuraConf.Count() > 0)
                {
                    foreach (INVENTARIOAPURACAO vo in invApuraConf)
                    {
                        vo.QUANTINICIAL = quantInicial;
                        vo.QUANTFINAL = quantFinal;
                        vo.PRECOMEDIOINICIAL = precoMedioInicial;
                        vo.PRECOMEDIOFINAL = precoMedioFinal;
                        vo.USUARIO = usuario;
                    }
                    // A single SaveChanges after the loop commits all the edited runs together. It
                    // is skipped entirely when no run matched.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Targets exactly one run by IDAPURACAO, whatever its status or company. An unknown id
        /// leaves the data unchanged.
        /// </summary>
        public void updateInventarioApuracaoSaldoFinalByIdApuracao(int idApuracao, decimal quantInicial, decimal quantFinal, decimal precoMedioInicial, decimal precoMedioFinal, String usuario)
        {
            try
            {
                //Recupera a apuração confirmada e atualiza os saldos finais
                INVENTARIOAPURACAO invApuraConf = ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO.FirstOrDefault(row => row.IDAPURACAO == idApuracao);
                if (invApuraConf != null)
                {   
                    invApuraConf.QUANTINICIAL = quantInicial;
                    invApuraConf.QUANTFINAL = quantFinal;
                    invApuraConf.PRECOMEDIOINICIAL = precoMedioInicial;
                    invApuraConf.PRECOMEDIOFINAL = precoMedioFinal;
                    invApuraConf.USUARIO = usuario;
                        
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public int insertInventarioApuracao(int idProd, decimal quantInicial, decimal quantFinal, decimal precoMedioInicial, decimal precoMedioFinal, DateTime dataApuracao, int confirmado, String usuario, int idEmp)
        {
            try
            {
                INVENTARIOAPURACAO vo = new INVENTARIOAPURACAO
                {
                    IDEMP = idEmp,
                    IDPRD = idProd,
                    QUANTINICIAL = quantInicial,
                    QUANTFINAL = quantFinal,
                    PRECOMEDIOINICIAL = precoMedioInicial,
                    PRECOMEDIOFINAL = precoMedioFinal,
                    DATAAPURACAO = dataApuracao,
                    CONFIRMADO = confirmado,
                    USUARIO = usuario                    
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.INVENTARIOAPURACAO.Add(vo);
                // IDAPURACAO is read only after SaveChanges, so a key the store assigns on insert
                // is the value returned.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                return vo.IDAPURACAO;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public int scalarInventarioApuracaoCountByExisteSaldoFinal(int idProd, decimal quantInicial, int idEmp)
        {
            try
            {
                // Counts this company's runs of the product with CONFIRMADO 0 or 1 whose
                // QUANTINICIAL equals quantInicial exactly. No final quantity is compared.
                int count = ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO.Count(row => row.IDPRD == idProd && row.QUANTINICIAL == quantInicial && (row.CONFIRMADO == 0 || row.CONFIRMADO == 1) && row.IDEMP == idEmp);
                return count;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public int scalarInventarioApuracaoCountByExisteSaldoInicial(int idProd, decimal saldoInicial, decimal precoMedioInicial, int idEmp)
        {
            try
            {
                // Unlike the update lookup, this also keeps INVENTARIO rows that have no run.
                // Because rows are already restricted to one IDPRD, grouping by IDPRD yields at
                // most one group. For example, balances 5 and 5 with prices 8 and 12 give a sum of
                // 10 and an average of 10.
                var aux =
                    from row in ConexaoEntity.uNIPRODEntities.INVENTARIO
                    where row.IDPRD == idProd && row.IDEMP == idEmp
                    select new { INVENTARIO = row, INVENTARIOAPURACAO = row.INVENTARIOAPURACAO } into row
                    where row.INVENTARIO.IDAPURACAO == null || row.INVENTARIOAPURACAO == null || row.INVENTARIOAPURACAO.CONFIRMADO == 0 || row.INVENTARIOAPURACAO.CONFIRMADO == 1
                    group row by new { row.INVENTARIO.IDPRD } into grupo
                    where grupo.Sum(row => row.INVENTARIO.SALDOINICIAL) == saldoInicial && grupo.Average(row => row.INVENTARIO.PRECOMEDIO) == precoMedioInicial
                    select grupo;

                // The count is therefore 1 when the product's totals match both arguments and 0
                // otherwise.
                int count = aux.Count();
                return count;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion
    }
}
