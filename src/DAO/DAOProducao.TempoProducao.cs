/*
 * Reads, writes and maps production-time rows (TEMPOPRODUCAO) and non-conformity report rows
 * (ZZRelNConformidade) through ConexaoEntity. Queries go through the uNIPRODEntities context, and
 * inserts, removals and saves go through uNIPRODEntitiesModificacao. Read methods build a query
 * and pass it to a private filler that projects rows into model or script objects. Update and
 * delete methods look rows up first and do nothing when none match. Every method wraps its work in
 * try/catch and throws the exception returned by an Excecao helper.
 */
using System;
using System.Collections.Generic;
using CamadaDados.Modelos;
using System.Transactions;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        /// <summary>
        /// Counts rows other than idVelocidade that share the same subcategory, height and width,
        /// so a non-zero result means the combination is already taken. Example: when editing
        /// velocity 5, a row 8 with the same three values gives 1, while row 5 itself is excluded
        /// and never counts against its own edit.
        /// </summary>
        public int scalarVelocidadeProducaoCountByJaExiste(int idSubCategoria, int altura, int largura, int idVelocidade)
        {
            try
            {
                int count = ConexaoEntity.uNIPRODEntities.VELOCIDADEPRODUCAO.Count(row => row.IDVELOCIDADE != idVelocidade &&
                                                row.IDSUBCATEGORIA == idSubCategoria &&
                                                row.ALTURA == altura &&
                                                row.LARGURA == largura);
                return count;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #region/**** TEMPOPRODUCAO  ****/
        /// <summary>
        /// Copies a loaded TEMPOPRODUCAO entity field by field into a BD_TempoProducao. It runs no
        /// query itself. A null entity gives a null model, so callers get null for a missing key
        /// rather than an exception.
        /// </summary>
        private BD_TempoProducao getTempoProducaoByPK(TEMPOPRODUCAO tempoProducaoEntity)
        {
            try
            {
                BD_TempoProducao tempoProducaoModelo = null;

                if (tempoProducaoEntity != null)
                {
                    tempoProducaoModelo = new BD_TempoProducao()
                    {
                        IDTEMPOPROD = tempoProducaoEntity.IDTEMPOPROD,
                        IDTEMPOPRODTIPO = tempoProducaoEntity.IDTEMPOPRODTIPO,
                        DATAINICIO = tempoProducaoEntity.DATAINICIO,
                        DATAFIM = tempoProducaoEntity.DATAFIM,
                        OBSERVACAO = tempoProducaoEntity.OBSERVACAO,
                        IDLINHAPRODUTIVA = tempoProducaoEntity.IDLINHAPRODUTIVA,
                        CODUSUARIOCRICAO = tempoProducaoEntity.CODUSUARIOCRICAO,
                        IDTEMPOPRODGERAL = tempoProducaoEntity.IDTEMPOPRODGERAL,
                        IDORDEM = tempoProducaoEntity.IDORDEM,
                        IDORDEMLANC = tempoProducaoEntity.IDORDEMLANC,
                        ISGERAL = tempoProducaoEntity.ISGERAL,
                        TEMPOPREVISTO = tempoProducaoEntity.TEMPOPREVISTO
                    };
                }


                return tempoProducaoModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public BD_TempoProducao getTempoProducaoByIdTempoProd(int idTempoProd)
        {
            try
            {
                // FirstOrDefault returns null when the id does not exist, and the mapper then
                // passes that null on to the caller.
                TEMPOPRODUCAO tempoProducaoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.FirstOrDefault(row => row.IDTEMPOPROD == idTempoProd);
                return getTempoProducaoByPK(tempoProducaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_TempoProducao> getTempoProducaoScriptByTodos()
        {
            try
            {
                // Nothing is fetched here. The whole table is loaded when the filler calls ToList.
                var tempoProducaoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.AsQueryable();
                return preencherTempoProducaoScript(tempoProducaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_TempoProducao> getTempoProducaoScriptByDataPeriodo(DateTime dataInicio, DateTime dataFim, bool isGeral, int idLinhaProdutiva)
        {
            try
            {
                // Both bounds are inclusive, and a row must lie entirely inside the period. A row
                // that starts inside it but ends after dataFim is left out. Rows with a null
                // DATAINICIO or DATAFIM never match, because a lifted comparison with null is
                // false. An idLinhaProdutiva of -1 disables the line filter. Example: -1 returns
                // every line, while 3 returns only rows with IDLINHAPRODUTIVA 3.
                var tempoProducaoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.Where(row => row.DATAINICIO >= dataInicio &&
                                                                                    row.DATAFIM <= dataFim &&
                                                                                    row.ISGERAL == isGeral &&
                                                                                    (idLinhaProdutiva == -1 || row.IDLINHAPRODUTIVA == idLinhaProdutiva));

                return preencherTempoProducaoScript(tempoProducaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Projects inside the query, so the type description and line name are read in the same
        /// SQL statement instead of one lookup per row. A row without a linked line gets a null
        /// NOMELINHAPRODUTIVA instead of throwing, because the projection runs as SQL.
        /// </summary>
        private List<SC_TempoProducao> preencherTempoProducaoScript(IQueryable<TEMPOPRODUCAO> listaTempoProducao)
        {
            try
            {
                // ToList is where the query built by the caller actually runs, so filter errors
                // surface here and reach the catch below.
                return listaTempoProducao.Select(row => new SC_TempoProducao()
                {
                    IDTEMPOPROD = row.IDTEMPOPROD,
                    IDTEMPOPRODTIPO = row.IDTEMPOPRODTIPO,
                    DATAINICIO = row.DATAINICIO,
                    DATAFIM = row.DATAFIM,
                    OBSERVACAO = row.OBSERVACAO,
                    IDLINHAPRODUTIVA = row.IDLINHAPRODUTIVA,
                    CODUSUARIOCRICAO = row.CODUSUARIOCRICAO,
                    IDTEMPOPRODGERAL = row.IDTEMPOPRODGERAL,
                    IDORDEM = row.IDORDEM,
                    IDORDEMLANC = row.IDORDEMLANC,
                    ISGERAL = row.ISGERAL,
                    TEMPOPREVISTO = row.TEMPOPREVISTO,
                    DESCTEMPOPRODUCAOTIPO = row.TEMPOPRODUCAOTIPO.DESCRICAO,
                    NOMELINHAPRODUTIVA = row.LINHAPRODUTIVA.NOME
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public int insertTempoProducao(int idTempoProdTipo, DateTime? dataInicio, DateTime? dataFim,
                                    string observacao, int? idLinhaProdutiva, string codUsuarioCriacao,
                                    int? idTempoProdGeral, int? idOrdem, int? idOrdemLanc, bool? isGeral, string tempoPrevisto)
        {
            try
            {
                // IDTEMPOPROD is not set, so its value comes from the database when the row is
                // saved.
                TEMPOPRODUCAO tempoProducaoEntity = new TEMPOPRODUCAO()
                {
                    IDTEMPOPRODTIPO = idTempoProdTipo,
                    DATAINICIO = dataInicio,
                    DATAFIM = dataFim,
                    OBSERVACAO = observacao,
                    IDLINHAPRODUTIVA = idLinhaProdutiva,
                    CODUSUARIOCRICAO = codUsuarioCriacao,
                    IDTEMPOPRODGERAL = idTempoProdGeral,
                    IDORDEM = idOrdem,
                    IDORDEMLANC = idOrdemLanc,
                    ISGERAL = isGeral,
                    TEMPOPREVISTO = tempoPrevisto
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.TEMPOPRODUCAO.Add(tempoProducaoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // After SaveChanges, Entity Framework writes the store-generated key back into the
                // entity, so the new id can be returned from here.
                return tempoProducaoEntity.IDTEMPOPROD;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Deletes one row by key. An unknown id is silently ignored and SaveChanges is not called.
        /// </summary>
        public void deleteTempoProducaoByIdTempoProd(int idTempoProd)
        {
            try
            {
                // The row is loaded through the read context, but it is removed and saved through
                // the modification context.
                TEMPOPRODUCAO tempoProducaoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.FirstOrDefault(row => row.IDTEMPOPROD == idTempoProd);

                if (tempoProducaoEntity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.TEMPOPRODUCAO.Remove(tempoProducaoEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Removes every row that belongs to one general entry (IDTEMPOPRODGERAL) in a single
        /// SaveChanges.
        /// </summary>
        public void deleteTempoProducaoByIdTempoProdGeral(int idTempoProdGeral)
        {
            try
            {
                var listaTempoProdEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.Where(row => row.IDTEMPOPRODGERAL == idTempoProdGeral);
                // Where never returns null, so the real guard is Count(). Count() runs its own
                // query, and when nothing matches it skips the save.
                if (listaTempoProdEntity != null && listaTempoProdEntity.Count() > 0)
                {
                    // RemoveRange enumerates the query again, which fetches the matching rows that
                    // are marked for deletion.
                    ConexaoEntity.uNIPRODEntitiesModificacao.TEMPOPRODUCAO.RemoveRange(listaTempoProdEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Removes all rows for one order and launch pair.
        /// </summary>
        public void deleteTempoProducaoByOrdemLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                var listaTempoProdEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.Where(row => row.IDORDEM == idOrdem &&
                                                                                        row.IDORDEMLANC == idOrdemLanc);
                // Unlike the general-entry delete, there is no count check here. When nothing
                // matches, RemoveRange receives an empty sequence and SaveChanges still runs.
                if (listaTempoProdEntity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.TEMPOPRODUCAO.RemoveRange(listaTempoProdEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Overwrites the type, both dates, observation, line and expected time of one row. Null
        /// arguments store null. The creator, general entry, order, launch and ISGERAL fields keep
        /// their values. An unknown id does nothing.
        /// </summary>
        public void updateTempoProducaoByIdTempoProd(int idTempoProd, int idTempoProdTipo, DateTime? dataInicio, DateTime? dataFim, string observacao, int? idLinhaProdutiva, string tempoPrevisto)
        {
            try
            {
                // The entity is changed in place as loaded from the read context, and SaveChanges
                // is then called on the modification context.
                TEMPOPRODUCAO tempoProducaoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.FirstOrDefault(row => row.IDTEMPOPROD == idTempoProd);
                if (tempoProducaoEntity != null)
                {
                    tempoProducaoEntity.IDTEMPOPRODTIPO = idTempoProdTipo;
                    tempoProducaoEntity.DATAINICIO = dataInicio;
                    tempoProducaoEntity.DATAFIM = dataFim;
                    tempoProducaoEntity.OBSERVACAO = observacao;
                    tempoProducaoEntity.IDLINHAPRODUTIVA = idLinhaProdutiva;
                    tempoProducaoEntity.TEMPOPREVISTO = tempoPrevisto;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Applies the same type, dates, observation and expected time to every row of a general
        /// entry, with one save for all of them. Each row keeps its own IDLINHAPRODUTIVA.
        /// </summary>
        public void updateTempoProducaoByIdTempoProdGeral(int idTempoProdGeral, int idTempoProdTipo, DateTime? dataInicio, DateTime? dataFim, string observacao, string tempoPrevisto)
        {
            try
            {
                var listaTempoProdEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.Where(row => row.IDTEMPOPRODGERAL == idTempoProdGeral);
                if (listaTempoProdEntity != null && listaTempoProdEntity.Count() > 0)
                {
                    // Enumerating the query fetches the rows again, after the Count() query above.
                    foreach (TEMPOPRODUCAO tempoProducaoEntity in listaTempoProdEntity)
                    {
                        tempoProducaoEntity.IDTEMPOPRODTIPO = idTempoProdTipo;
                        tempoProducaoEntity.DATAINICIO = dataInicio;
                        tempoProducaoEntity.DATAFIM = dataFim;
                        tempoProducaoEntity.OBSERVACAO = observacao;
                        tempoProducaoEntity.TEMPOPREVISTO = tempoPrevisto;
                    }

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Only the first row matching the order and launch pair is changed, whereas
        /// deleteTempoProducaoByOrdemLancamento removes every match. IDTEMPOPRODTIPO is not among
        /// the updated fields.
        /// </summary>
        public void updateTempoProducaoByOrdemLancamento(int idOrdem, int idOrdemLanc, DateTime? dataInicio, DateTime? dataFim, string observacao, int? idLinhaProdutiva, string tempoPrevisto)
        {
            try
            {
                TEMPOPRODUCAO tempoProducaoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAO.FirstOrDefault(row => row.IDORDEM == idOrdem && row.IDORDEMLANC == idOrdemLanc);
                if (tempoProducaoEntity != null)
                {
                    tempoProducaoEntity.DATAINICIO = dataInicio;
                    tempoProducaoEntity.DATAFIM = dataFim;
                    tempoProducaoEntity.OBSERVACAO = observacao;
                    tempoProducaoEntity.IDLINHAPRODUTIVA = idLinhaProdutiva;
                    tempoProducaoEntity.TEMPOPREVISTO = tempoPrevisto;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion/****** FIM TempoProducao ********/

        #region/**** SC_RELCONFORMIDADE  ****/
        /// <summary>
        /// Builds report script objects one row at a time. For each row it splits CODCFO into a
        /// numeric client id or a non-numeric target code, and looks up the type description with a
        /// separate query.
        /// </summary>
        private List<SC_RelConformidade> preencheRelConformidadeScript(IQueryable<ZZRelNConformidade> listaRelConformidadeEntity)
        {
            try
            {
                var listaRelConformidadeScript = new List<SC_RelConformidade>();

                // ToList loads all report rows before the loop, so the per-row type lookup below
                // runs as its own query while no result reader is open.
                foreach (ZZRelNConformidade relConformidadeEntity in listaRelConformidadeEntity.ToList())
                {
                    int? relConformidadeIDCliente = null;

                    string relConformidadeIDClienteAlvo = null;

                    int intAux;
                    // Exactly one of the two client fields is filled for a non-null code. Example:
                    // "123" gives IDCLIENTE 123 and IDCLIENTEALVO null, while "C01" gives
                    // IDCLIENTE null and IDCLIENTEALVO "C01". A null CODCFO fails TryParse, so
                    // both fields end up null. Surrounding spaces still parse, so " 123" also
                    // gives 123.
                    if (int.TryParse(relConformidadeEntity.CODCFO, out intAux))
                    {
                        relConformidadeIDCliente = intAux;
                    }
                    else
                    {
                        relConformidadeIDClienteAlvo = relConformidadeEntity.CODCFO;
                    }

                    string relConformidadeDescTipo = null;

                    // One extra query is run per report row. A type with no matching
                    // ZZRelNConformidadeTipo row leaves DESCTIPOCONFORMIDADE null instead of
                    // failing.
                    var relConformidadeTipoEntity = ConexaoEntity.uNIPRODEntities.ZZRelNConformidadeTipo.FirstOrDefault(row => row.IDTipo == relConformidadeEntity.Tipo);
                    if (relConformidadeTipoEntity != null)
                    {
                        relConformidadeDescTipo = relConformidadeTipoEntity.NMTipo;
                    }

                    SC_RelConformidade relConformidadeScript = new SC_RelConformidade()
                    {
                        DESCTIPOCONFORMIDADE = relConformidadeDescTipo,
                        IDRELCONFORMIDADE = relConformidadeEntity.Id,
                        IDCLIENTE = relConformidadeIDCliente,
                        IDCLIENTEALVO = relConformidadeIDClienteAlvo,
                        CODUSUARIO = relConformidadeEntity.Usuario,
                        RESUMO = relConformidadeEntity.Resumo,
                        DATA = relConformidadeEntity.Data,
                        HORARIO = relConformidadeEntity.HORARIO,
                        IDTIPO = relConformidadeEntity.Tipo == null ? (int?) null : ((int?) relConformidadeEntity.Tipo)
                    };



                    listaRelConformidadeScript.Add(relConformidadeScript);
                }

                return listaRelConformidadeScript;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }


        public List<SC_RelConformidade> getRelConformidadeScriptByIdCliente(string idCliente)
        {
            try
            {
                // The match is an exact string comparison on CODCFO, so "123" does not find a row
                // stored as "0123".
                var relConformidadeEntity = ConexaoEntity.uNIPRODEntities.ZZRelNConformidade.Where(row => row.CODCFO == idCliente);
                return preencheRelConformidadeScript(relConformidadeEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public SC_RelConformidadePesq getRelConformidadeScriptPesqByIdRelConformidade(int idRelConformidade)
        {
            try
            {
                // Filters on Id. FirstOrDefault then gives the first mapped result, or null when
                // no report has that id.
                var relConformidadeEntity = ConexaoEntity.uNIPRODEntities.ZZRelNConformidade.Where(row => row.Id == idRelConformidade);
                return preencheRelConformidadeScriptPesq(relConformidadeEntity).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion/***** FIM RELCONFORMIDADE *****/
    }
}
