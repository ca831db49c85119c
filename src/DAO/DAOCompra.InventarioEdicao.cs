/*
 * Reads and edits per-company stock entries (INVENTARIO) and the apuração runs they belong to
 * (INVENTARIOAPURACAO) through Entity Framework. All three script-list methods draw their rows
 * from preencherInventarioScript. The first takes its start date from the latest PERIODOAPURACAO
 * start, the second narrows that list to rows with stock, and the third asks for a given period
 * and keeps only rows already linked to a run. The update methods share one pattern: query
 * uNIPRODEntities, change the matched rows, then call SaveChanges on uNIPRODEntitiesModificacao,
 * and only when something matched. Readers rethrow errors through Excecao.lancarExcecao and
 * writers through lancarExcecaoInnerException.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOCompra
    {
        public List<SC_Inventario> getInventarioScriptByImplantarSaldo(DateTime dataFinal, int idEmp)
        {
            try
            {
                // Takes the latest period start date for this company; when that yields null, 1
                // January 2000 is used instead so the script covers everything since then.
                DateTime? dataInicio = ConexaoEntity.uNIPRODEntities.PERIODOAPURACAO.Where(row => row.IDEMP == idEmp).Max(row => row.DATAINICIO);
                if (dataInicio == null)
                    dataInicio = new DateTime(2000, 1, 1, 0, 0, 0);

                // Passes false here, while the period query passes true; what the flag changes is
                // decided inside preencherInventarioScript.
                return preencherInventarioScript((DateTime)dataInicio, dataFinal, idEmp, false);
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }

        public List<SC_Inventario> getInventarioScriptByApuracao(DateTime dataFinal, int idEmp)
        {
            try
            {
                // Keeps a row if start plus entries is above zero or the final kg is above zero.
                // For example, start 0 and entries 5 is kept, while start 0, entries 0 and final 0
                // is dropped.
                return getInventarioScriptByImplantarSaldo(dataFinal, idEmp).FindAll(row => row.SALDOINICIALKG + row.ENTRADASKG > 0 || row.FINALKG > 0);
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }

        public List<SC_Inventario> getInventarioScriptByConsultaPeriodo(DateTime dataInicio, DateTime dataFinal, int idEmp)
        {
            try
            {
                // Drops rows with a null IDAPURACAO, so only entries already tied to a run are
                // returned.
                return preencherInventarioScript(dataInicio, dataFinal, idEmp, true).FindAll(row => row.IDAPURACAO != null);
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }

        /// <summary>
        /// Links each entry of the product in the company that has no run yet to the given run.
        /// Entries already linked keep their run, and nothing is saved when none match.
        /// </summary>
        public void updateInventarioIdApuracao(int idProd, int idEmp, int idApuracao)
        {
            try
            {
                // Count() runs its own count query, and the foreach then enumerates the rows
                // again.
                var result = ConexaoEntity.uNIPRODEntities.INVENTARIO.Where(row => row.IDPRD == idProd && row.IDAPURACAO == null && row.IDEMP == idEmp);

                if (result != null && result.Count() > 0)
                {
                    foreach (INVENTARIO row in result)
                    {
                        row.IDAPURACAO = idApuracao;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }

        /// <summary>
        /// Overwrites the start balance and average price on every matching entry of the product
        /// with the same two values.
        /// </summary>
        public void updateInventarioSaldoInicial(int idProd, decimal saldoInicial, decimal precoMedio, int idEmp)
        {
            try
            {
                // The let over the navigation acts as a left join. Entries with no run, or whose
                // run has CONFIRMADO null or 0, get the new balance; entries in a confirmed run
                // are left as they are.
                var result = from row in ConexaoEntity.uNIPRODEntities.INVENTARIO
                             let ultimoInvApura = row.INVENTARIOAPURACAO//left join
                             where row.IDEMP == idEmp && row.IDPRD == idProd &&
                             (ultimoInvApura == null || (ultimoInvApura.CONFIRMADO ?? 0) == 0)
                             select row;

                if (result != null && result.Count() > 0)
                {
                    foreach (INVENTARIO row in result)
                    {
                        row.SALDOINICIAL = saldoInicial;
                        row.PRECOMEDIO = precoMedio;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }

        /// <summary>
        /// Creates one new entry for each confirmed run (CONFIRMADO 1) of the company. The run's
        /// final quantity becomes the new start balance and its final average price becomes the new
        /// average, with entries and exits at zero. The new rows get no IDAPURACAO, and all of them
        /// go out in a single SaveChanges call.
        /// </summary>
        public void insertInventarioByApurados(int idEmp)
        {
            try
            {
                var result = ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO.Where(row => row.CONFIRMADO == 1 && row.IDEMP == idEmp);

                if (result != null && result.Count() > 0)
                {
                    foreach (INVENTARIOAPURACAO ap in result)
                    {
                        INVENTARIO inv = new INVENTARIO 
                        { IDEMP = ap.IDEMP, IDPRD = ap.IDPRD, SALDOINICIAL = ap.QUANTFINAL, ENTRADA = 0.0M, SAIDA = 0.0M, PRECOMEDIO = ap.PRECOMEDIOFINAL };
                        ConexaoEntity.uNIPRODEntitiesModificacao.INVENTARIO.Add(inv);                        
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }

        /// <summary>
        /// Adds one entry and saves it immediately so the IDESTOQUE assigned on save can be
        /// returned. idApuracao may be null for an entry that is not in a run yet.
        /// </summary>
        public int insertInventario(int idEmp, int idProd, decimal saldoInicial, decimal entrada, decimal saida, decimal precoMedio, int? idApuracao)
        {
            try
            {
                INVENTARIO inv = new INVENTARIO 
                { 
                    IDEMP = idEmp,
                    IDPRD = idProd,
                    SALDOINICIAL = saldoInicial,
                    ENTRADA = entrada,
                    SAIDA = saida,
                    PRECOMEDIO = precoMedio,
                    IDAPURACAO = idApuracao //propriedade pode ser root e esperar valor null
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.INVENTARIO.Add(inv);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                return inv.IDESTOQUE;
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }

        /// <summary>
        /// Returns the IDESTOQUE of the first entry of the product in the company that has no run,
        /// or whose run has CONFIRMADO 0 or 1, and null when there is none. No ordering is applied,
        /// so when several match, which one comes first is not fixed.
        /// </summary>
        public int? scalarInventarioIdEstoqueByExisteSaldoInicial(int idProd, int idEmp)
        {
            try
            {
                INVENTARIO inv = ConexaoEntity.uNIPRODEntities.INVENTARIO.
                    FirstOrDefault(row => row.IDPRD == idProd && row.IDEMP == idEmp &&
                        (row.IDAPURACAO == null || row.INVENTARIOAPURACAO.CONFIRMADO == 0 || row.INVENTARIOAPURACAO.CONFIRMADO == 1));
                return inv == null ? null : (int?)inv.IDESTOQUE;
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }

        /// <summary>
        /// Moves every run holding one CONFIRMADO value to another, for example 0 to 1, across all
        /// companies, because no company filter is applied.
        /// </summary>
        public void updateInventarioApuracaoConfirmadoByConfirmado(int confirmadoAntigo, int confirmadoNovo)
        {
            try
            {
                var result = ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO.Where(row => row.CONFIRMADO == confirmadoAntigo);

                if (result != null && result.Count() > 0)
                {
                    foreach (INVENTARIOAPURACAO row in result)
                    {
                        row.CONFIRMADO = confirmadoNovo;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
        /// <summary>
        /// Sets the status and date on the run with this id. An unknown id changes nothing and
        /// saves nothing.
        /// </summary>
        public void updateInventarioApuracaoConfirmadoByIdApuracao(int idApuracao, int confirmado, DateTime dataApuracao)
        {
            try
            {
                var result = ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO.FirstOrDefault(row => row.IDAPURACAO == idApuracao);

                if (result != null)
                {
                    result.CONFIRMADO = confirmado;
                    result.DATAAPURACAO = dataApuracao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }

        /// <summary>
        /// Sets CONFIRMADO on the company's runs for this product whose QUANTFINAL equals
        /// quantFinal exactly and whose status is 0 or 1. Runs with any other status are not
        /// touched.
        /// </summary>
        public void updateInventarioApuracaoCheck(int idProd, decimal quantFinal, int confirmado, int idEmp)
        {
            try
            {
                var result = ConexaoEntity.uNIPRODEntities.INVENTARIOAPURACAO.Where(row => row.IDPRD == idProd &&
                    row.QUANTFINAL == quantFinal &&
                    (row.CONFIRMADO == 0 || row.CONFIRMADO == 1) &&
                    row.IDEMP == idEmp);

                if (result != null && result.Count() > 0)
                {
                    foreach (INVENTARIOAPURACAO row in result)
                    {
                        row.CONFIRMADO = confirmado;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e) { throw Excecao.lancarExcecaoInnerException(e); }
        }
    }
}
