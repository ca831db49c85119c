/*
 * Reads production performance records (DESEMPENHOPRODUCAO) through the Entity Framework context
 * and deletes them by id. Each public query only builds a filtered IQueryable, then hands it to
 * preencherDesempenhoProducaoScript. That method projects the rows into SC_DesempenhoProducao,
 * adding line, cost-center, operator and coordinator names, and runs the query with ToList. In the
 * filters, an id argument of -1 means "do not filter on this field".
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        public SC_DesempenhoProducao getDesempenhoProducaoScriptByIdDesempenho(int idDesempenho)
        {
            try
            {
                // The Where is not run here. The database is queried only when
                // preencherDesempenhoProducaoScript calls ToList, so a query failure is raised
                // inside that method and then passes through this catch as well.
                var listaDesempenho = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.IDDESEMPENHO == idDesempenho);

                // FirstOrDefault runs on the list already built in memory. It gives null when no
                // record has this id.
                return preencherDesempenhoProducaoScript(listaDesempenho).FirstOrDefault();
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecao(exception);
            }
        }

        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // Both bounds are inclusive and compare the full DateTime. If dataFim is a
                // midnight value, rows later that same day are left out.
                var listaDesempenho = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.DATA >= dataInicio && row.DATA <= dataFim);

                return preencherDesempenhoProducaoScript(listaDesempenho);
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecao(exception);
            }
        }

        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByPeriodoOperador(DateTime dataInicio, DateTime dataFim, int idOperador)
        {
            try
            {
                // Because idOperador is captured, the -1 test becomes part of the SQL. With -1
                // every operator in the period is returned, and with 7 only rows whose IDOPERADOR
                // is 7.
                var listaDesempenho = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.DATA >= dataInicio && row.DATA <= dataFim && (idOperador == -1 || row.IDOPERADOR == idOperador));

                return preencherDesempenhoProducaoScript(listaDesempenho);
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecao(exception);
            }
        }

        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByRelatorioRealizado(DateTime dataInicio, DateTime dataFim, int idOperador, int idOperadorCoord, int idLinhaProdutiva, int idCentroCusto)
        {
            try
            {
                // Each of the four ids filters independently, and -1 turns its filter off. For
                // example, idOperador -1, idOperadorCoord 3, idLinhaProdutiva -1 and idCentroCusto
                // 12 keep the period's rows coordinated by 3 on any line whose cost center is 12.
                // The cost center is reached through the LINHAPRODUTIVA navigation, not a column
                // of the record.
                var listaDesempenho = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.DATA >= dataInicio && row.DATA <= dataFim && (idOperador == -1 || row.IDOPERADOR == idOperador) && (idOperadorCoord == -1 || row.IDOPERADORCOORD == idOperadorCoord) && (idLinhaProdutiva == -1 || row.IDLINHAPRODUTIVA == idLinhaProdutiva) && (idCentroCusto == -1 || row.LINHAPRODUTIVA.IDCENTROCUSTO == idCentroCusto));

                return preencherDesempenhoProducaoScript(listaDesempenho);
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecao(exception);
            }
        }

        public List<SC_DesempenhoProducao> getDesempenhoProducaoScriptByPeriodoCoordLinhaCentro(DateTime dataInicio, DateTime dataFim, int idOperadorCoord, int idLinhaProdutiva, int idCentroCusto)
        {
            try
            {
                // This is the same filter as the realized-report query, but without the operator
                // condition.
                var listaDesempenho = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.DATA >= dataInicio && row.DATA <= dataFim && (idOperadorCoord == -1 || row.IDOPERADORCOORD == idOperadorCoord) && (idLinhaProdutiva == -1 || row.IDLINHAPRODUTIVA == idLinhaProdutiva) && (idCentroCusto == -1 || row.LINHAPRODUTIVA.IDCENTROCUSTO == idCentroCusto));

                return preencherDesempenhoProducaoScript(listaDesempenho);
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecao(exception);
            }
        }

        /// <summary>
        /// This is the single point where the query built by each public method is executed. It
        /// returns an empty list when no row matches.
        /// </summary>
        private List<SC_DesempenhoProducao> preencherDesempenhoProducaoScript(IQueryable<DESEMPENHOPRODUCAO> listaDesempenho)
        {
            try
            {
                // Operator and coordinator are reached by their navigations, which become left
                // joins in the same SQL statement. When no OPERADOR row matches, the name comes
                // back null rather than dropping the record.
                var retorno = (from row in listaDesempenho
                               select new
                               {
                                   // The anonymous projection and the Select that follows both
                                   // compose onto the same IQueryable, so they are translated into
                                   // one SQL statement rather than two passes.
                                   DESEMPENHOPRODUCAO = row,
                                   OPERADOR = row.OPERADOR,
                                   COORDENADOR = row.OPERADOR1
                               }

                              ).Select(
                              row => new SC_DesempenhoProducao
                              {
                                  IDDESEMPENHO = row.DESEMPENHOPRODUCAO.IDDESEMPENHO,
                                  IDLINHAPRODUTIVA = row.DESEMPENHOPRODUCAO.IDLINHAPRODUTIVA,
                                  IDOPERADOR = row.DESEMPENHOPRODUCAO.IDOPERADOR,
                                  CUMPRIUMETA = row.DESEMPENHOPRODUCAO.CUMPRIUMETA,
                                  HORAMAQLIGADA = row.DESEMPENHOPRODUCAO.HORAMAQLIGADA,
                                  HORAPRODUTIVA = row.DESEMPENHOPRODUCAO.HORAPRODUTIVA,
                                  HORADISPONIVEL = row.DESEMPENHOPRODUCAO.HORADISPONIVEL,
                                  PERDA = row.DESEMPENHOPRODUCAO.PERDA,
                                  METAMINIMA = row.DESEMPENHOPRODUCAO.METAMINIMA,
                                  METADESAFIO = row.DESEMPENHOPRODUCAO.METADESAFIO,
                                  METAREALIZADO = row.DESEMPENHOPRODUCAO.METAREALIZADO,
                                  CODUSUARIOCRIACAO = row.DESEMPENHOPRODUCAO.CODUSUARIOCRIACAO,
                                  DATA = row.DESEMPENHOPRODUCAO.DATA,
                                  IDOPERADORCOORD = row.DESEMPENHOPRODUCAO.IDOPERADORCOORD,
                                  PESOPERDA = row.DESEMPENHOPRODUCAO.PESOPERDA,
                                  PESOREALIZADO = row.DESEMPENHOPRODUCAO.PESOREALIZADO,
                                  NOMELINHAPRODUTIVA = row.DESEMPENHOPRODUCAO.LINHAPRODUTIVA.NOME,
                                  CODLINHAPRODUTIVA = row.DESEMPENHOPRODUCAO.LINHAPRODUTIVA.CODLINHAPRODUTIVA,
                                  IDCENTROCUSTO = row.DESEMPENHOPRODUCAO.LINHAPRODUTIVA.IDCENTROCUSTO,
                                  NOMECOORDENADOR = row.COORDENADOR.NOME,
                                  NOMEOPERADOR = row.OPERADOR.NOME
                              }).ToList();

                // Every field is copied from the record or its navigations. NOMELINHAPRODUTIVA,
                // CODLINHAPRODUTIVA and IDCENTROCUSTO come from the LINHAPRODUTIVA navigation.
                return retorno;
            }
            catch (Exception exception)
            {
                // This catch uses lancarExcecaoInnerException, while the public query methods use
                // lancarExcecao on whatever reaches them.
                throw Excecao.lancarExcecaoInnerException(exception);
            }
        }

        /// <summary>
        /// Deleting an id that does not exist is silently a no-op. The lookup uses uNIPRODEntities,
        /// while the removal and save go through uNIPRODEntitiesModificacao.
        /// </summary>
        public void deleteDesempenhoProducaoByIdDesempenho(int idDesempenho)
        {
            try
            {
                // FirstOrDefault runs the query immediately and returns null when nothing matches.
                var desempenho = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.FirstOrDefault(row => row.IDDESEMPENHO == idDesempenho);

                if (desempenho != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DESEMPENHOPRODUCAO.Remove(desempenho);

                    // SaveChanges on the modification context commits the Remove. Without it the
                    // record would stay in the database.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception exception)
            {
                // Failures from the lookup, the removal or the save are all rethrown through
                // lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(exception);
            }
        }
    }
}
