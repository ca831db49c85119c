/*
 * Reads and writes release records and the interaction histories kept for duplicates, orders and
 * invoice notes, using the data contexts reached through ConexaoEntity. Readers filter an entity
 * set with a LINQ Where and then either copy each row into a BD_ model through a private mapper or
 * project it into an SC_ model inside the query and materialize it with ToList. Writers build a
 * new entity row, add it to uNIPRODEntities and call SaveChanges on uNIPRODEntitiesModificacao;
 * the delete reads from the first context and removes through the second. Each method catches any
 * failure and throws either a new Exception whose message names the operation, with the original
 * kept as inner exception, or whatever Excecao returns.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace CamadaDados.DAO
{
    /// <summary>
    /// DAO para forms padrao.
    /// </summary>
    class DAOFormsPadrao
    {
        #region Liberacao

        /// <summary>
        /// Preencher liberacao.
        /// </summary>
        /// <param name="liberacaoEntity">Entidade.</param>
        private BD_Liberacao getLiberacaoByPK(LIBERACAO liberacaoEntity)
        {
            try
            {
                BD_Liberacao retorno = null;

                // A null entity gives a null result rather than an exception, so a caller that
                // adds the result to a list would add a null entry.
                if (liberacaoEntity != null)
                {
                    // Several names differ between the entity and the model, so this copy is where
                    // they are paired: DESCRORIGEM goes to DESCORIGEM, DATA to DATACRIACAO,
                    // USUARIO to CODUSUARIO and CODPERMISSAO to IDPERMISSAO.
                    retorno = new BD_Liberacao
                    {
                        IDLIBERACAO = liberacaoEntity.IDLIBERACAO,
                        IDORIGEM = liberacaoEntity.IDORIGEM,
                        DESCORIGEM = liberacaoEntity.DESCRORIGEM,
                        MOTIVO = liberacaoEntity.MOTIVO,
                        DATACRIACAO = liberacaoEntity.DATA,
                        CODUSUARIO = liberacaoEntity.USUARIO,
                        IDPERMISSAO = liberacaoEntity.CODPERMISSAO,
                    };
                }

                return retorno;
            }
            catch (Exception ex)
            {
                // The message is the fixed prefix followed by the original message, and the
                // original exception becomes InnerException, so its stack trace is kept.
                throw new Exception("- erro ao preencher liberacao (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Buscar liberacao pela origem.
        /// </summary>
        /// <param name="idOrigem">Identificador origem.</param>
        /// <param name="descOrigem">Descricao origem.</param>
        public List<BD_Liberacao> getLiberacaoByOrigem(int idOrigem, string descOrigem)
        {
            try
            {
                // The list starts empty, so when no row matches, the caller gets an empty list and
                // never null.
                List<BD_Liberacao> listaRetorno = new List<BD_Liberacao>();

                // The query is deferred and runs only when the foreach enumerates it. Database
                // errors therefore surface inside the loop, where the catch below still wraps
                // them. A row is returned only when both the id and the description match.
                var listaLiberacaoEntity = ConexaoEntity.uNIPRODEntities.LIBERACAO.Where(row => row.IDORIGEM == idOrigem && row.DESCRORIGEM == descOrigem);

                foreach (var liberacao in listaLiberacaoEntity)
                {
                    // Each row is copied into its own BD_Liberacao, so the returned objects are
                    // detached from the entity rows.
                    BD_Liberacao libAux = getLiberacaoByPK(liberacao);
                    listaRetorno.Add(libAux);
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter liberacao pela origem (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Inserir.
        /// </summary>
        /// <param name="idOrigem">Id Origem.</param>
        /// <param name="descOrigem">Descricao origem.</param>
        /// <param name="motivo">Motivo.</param>
        /// <param name="dataCriacao">Data criacao.</param>
        /// <param name="codUsuario">codigo usuario.</param>
        /// <param name="idPermissao">id permissao.</param>
        public void setLiberacao(int? idOrigem, string descOrigem, string motivo, DateTime? dataCriacao, string codUsuario, int? idPermissao)
        {
            try
            {
                LIBERACAO row = null;

                // IDLIBERACAO is not set here. The nullable arguments are passed through
                // unchanged, so a null idOrigem, dataCriacao or idPermissao is stored as null.
                row = new LIBERACAO
                {
                    IDORIGEM = idOrigem,
                    DESCRORIGEM = descOrigem,
                    MOTIVO = motivo,
                    DATA = dataCriacao,
                    USUARIO = codUsuario,
                    CODPERMISSAO = idPermissao,
                };

                // The row is added to uNIPRODEntities, while the write is issued through
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.LIBERACAO.Add(row);

                // SaveChanges must come after Add for the row to be written. Any failure,
                // including a database constraint error, is wrapped by the catch below with the
                // insert message.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao inserir liberacao (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        #endregion

        #region DupInteracao

        /// <summary>
        /// Preencher DupInteracao.
        /// </summary>
        /// <param name="dupInteracaoEntity">Entidade.</param>
        private BD_DupInteracao getDupInteracaoByPK(DUPINTERACAO dupInteracaoEntity)
        {
            try
            {
                BD_DupInteracao retorno = null;

                // As with the release mapper, a null entity yields null instead of throwing.
                if (dupInteracaoEntity != null)
                {
                    // Unlike the release mapper, every field name here matches one to one between
                    // entity and model.
                    retorno = new BD_DupInteracao
                    {
                        IDDUP = dupInteracaoEntity.IDDUP,
                        HISTORICO = dupInteracaoEntity.HISTORICO,
                        DATA = dupInteracaoEntity.DATA,
                        CODUSUARIO = dupInteracaoEntity.CODUSUARIO,
                        TIPO = dupInteracaoEntity.TIPO,
                        IDDUPINTERACAO = dupInteracaoEntity.IDDUPINTERACAO
                    };
                }

                return retorno;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher dupinteracao (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Obter DupInteracao pelo idDup.
        /// </summary>
        /// <param name="idDup">Identificador duplicata.</param>
        public List<BD_DupInteracao> getDupInteracaoByIdDup(int idDup)
        {
            try
            {
                List<BD_DupInteracao> listaRetorno = new List<BD_DupInteracao>();

                // The query is deferred and runs when the loop enumerates it. An idDup with no
                // interactions gives an empty list.
                var listaDupInteracaoEntity = ConexaoEntity.uNIPRODEntities.DUPINTERACAO.Where(row => row.IDDUP == idDup);

                foreach (var dupInteracao in listaDupInteracaoEntity)
                {
                    listaRetorno.Add(getDupInteracaoByPK(dupInteracao));
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter dupinteracao por idDup (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Obter DupInteracao pelo idCliente.
        /// </summary>
        /// <param name="idCliente">Identificador cliente.</param>
        public List<BD_DupInteracao> getDupInteracaoByIdCliente(int idCliente)
        {
            try
            {
                List<BD_DupInteracao> listaRetorno = new List<BD_DupInteracao>();

                // The client is reached through the DUPLICATA navigation property, so the filter
                // uses the client of the duplicate each interaction belongs to, and it is
                // translated into the same query.
                var listaDupInteracaoEntity = ConexaoEntity.uNIPRODEntities.DUPINTERACAO.Where(row => row.DUPLICATA.IDCLIENTE == idCliente);

                foreach (var dupInteracao in listaDupInteracaoEntity)
                {
                    listaRetorno.Add(getDupInteracaoByPK(dupInteracao));
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                // Unlike the idDup lookup, this catch hands the exception to Excecao.lancarExcecao
                // and throws what it returns, instead of building the message here.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Obter DupInteracao pelo idCliente para script.
        /// </summary>
        /// <param name="idCliente">Identificador cliente.</param>
        public List<SC_DupInteracao> getDupInteracaoScriptByCliente(int idCliente)
        {
            try
            {
                // Nothing runs here. The filter stays an IQueryable, so the projection added in
                // preencherDupInteracaoScript joins it, and the whole query runs once at ToList.
                var listaDupInteracaoEntity = ConexaoEntity.uNIPRODEntities.DUPINTERACAO.Where(row => row.DUPLICATA.IDCLIENTE == idCliente);

                return preencherDupInteracaoScript(listaDupInteracaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Obter DupInteracao pelo periodo não automatico.
        /// </summary>
        /// <param name="dataInico">Data inicio.</param>
        /// <param name="dataFim">Data fim.</param>
        public List<SC_DupInteracao> getDupInteracaoScriptByPeriodoNaoAuto(DateTime dataInico, DateTime dataFim)
        {
            try
            {
                // A row is kept when its TIPO is anything other than "A", including when it has no
                // TIPO; the explicit null test keeps those rows regardless of how the comparison
                // with null is translated. Both date bounds are inclusive and compare the full
                // timestamp: if dataFim is midnight of the last day, a row at 09:30 that day is
                // left out.
                var listaDupInteracaoEntity = ConexaoEntity.uNIPRODEntities.DUPINTERACAO.Where(row => (row.TIPO != "A" || row.TIPO == null)
                                            && (row.DATA >= dataInico && row.DATA <= dataFim));


                // The filter is handed on unexecuted, so the projection becomes part of the same
                // SQL statement.
                return preencherDupInteracaoScript(listaDupInteracaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Obter DupInteracao pelo periodo não automatico e idCliente.
        /// </summary>
        /// <param name="dataInico">Data inicio.</param>
        /// <param name="dataFim">Data fim.</param>
        /// <param name="idCliente">Identificador cliente.</param>
        public List<SC_DupInteracao> getDupInteracaoScriptByPeriodoNaoAutoCliente(DateTime dataInico, DateTime dataFim, int idCliente)
        {
            try
            {
                // The same non-"A" and inclusive date filter as the period lookup, narrowed
                // further to duplicates whose IDCLIENTE equals idCliente.
                var listaDupInteracaoEntity = ConexaoEntity.uNIPRODEntities.DUPINTERACAO.Where(row => (row.TIPO != "A" || row.TIPO == null)
                                            && (row.DATA >= dataInico && row.DATA <= dataFim)
                                            && row.DUPLICATA.IDCLIENTE == idCliente);

                return preencherDupInteracaoScript(listaDupInteracaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Obter DupInteracao pelo periodo não automatico e codUsuario.
        /// </summary>
        /// <param name="dataInico">Data inicio.</param>
        /// <param name="dataFim">Data fim.</param>
        /// <param name="codUsuario">Codigo usuario.</param>
        public List<SC_DupInteracao> getDupInteracaoScriptByPeriodoNaoAutoUsuario(DateTime dataInico, DateTime dataFim, string codUsuario)
        {
            try
            {
                // The same period and TIPO filter, narrowed to rows whose CODUSUARIO equals
                // codUsuario exactly as a string.
                var listaDupInteracaoEntity = ConexaoEntity.uNIPRODEntities.DUPINTERACAO.Where(row => (row.TIPO != "A" || row.TIPO == null)
                                            && (row.DATA >= dataInico && row.DATA <= dataFim)
                                            && row.CODUSUARIO == codUsuario);

                return preencherDupInteracaoScript(listaDupInteracaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Preencher interação dup script.
        /// </summary>
        /// <param name="listaDupInteracaoEntity">Entidade.</param>
        private List<SC_DupInteracao> preencherDupInteracaoScript(IQueryable<DUPINTERACAO> listaDupInteracaoEntity)
        {
            try
            {
                // The projection is translated into the query, so the company name and the
                // client's trade name are read through joins on DUPLICATA in one statement rather
                // than by loading each related object. ToList runs the query and is the only point
                // where the database is hit.
                return listaDupInteracaoEntity.Select(row => new SC_DupInteracao
                {
                    NOMEEMPRESA = row.DUPLICATA.EMPRESA.NOME,
                    NOMEFANTASIACLIENTE = row.DUPLICATA.CLIENTE.NOMEFANTASIA,
                    NUMERODUP = row.DUPLICATA.NUMERO,
                    IDCLIENTE = row.DUPLICATA.IDCLIENTE,
                    IDEMP = row.DUPLICATA.IDEMP,
                    IDDUP = row.IDDUP,
                    HISTORICO = row.HISTORICO,
                    DATA = row.DATA,
                    CODUSUARIO = row.CODUSUARIO,
                    TIPO = row.TIPO,
                    IDDUPINTERACAO = row.IDDUPINTERACAO
                }).ToList();
            }
            catch (Exception ex)
            {
                // Errors here, including query translation or execution errors raised by ToList,
                // go to lancarExcecaoInnerException rather than lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// Inserir interação.
        /// </summary>
        /// <param name="idDup">IdentificadprDup.</param>
        /// <param name="historico">Historico.</param>
        /// <param name="dataCriacao">Data criação.</param>
        /// <param name="codUsuario">Codigo usuario.</param>
        /// <param name="tipo">Tipo.</param>
        public void insertDupInteracao(int idDup, string historico, DateTime dataCriacao, string codUsuario, string tipo)
        {
            try
            {
                DUPINTERACAO row = null;

                // TIPO is a string here, while the order and note inserts take a short for their
                // TIPO.
                row = new DUPINTERACAO
                {
                    IDDUP = idDup,
                    HISTORICO = historico,
                    DATA = dataCriacao,
                    CODUSUARIO = codUsuario,
                    TIPO = tipo
                };

                // The row is added to uNIPRODEntities, while the write is issued through
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.DUPINTERACAO.Add(row);

                // The row is written only when SaveChanges runs, and any failure is passed to
                // Excecao.lancarExcecaoInnerException.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        #endregion

        #region pedInteracao

        /// <summary>
        /// Preencher PedInteracao.
        /// </summary>
        /// <param name="pedInteracaoEntity">Entidade.</param>
        private BD_PedInteracao getPedInteracaoByPK(PEDINTERACAO pedInteracaoEntity)
        {
            try
            {
                BD_PedInteracao retorno = null;

                // A null entity gives a null result, the same as the other mappers.
                if (pedInteracaoEntity != null)
                {
                    // Fields are copied one to one into the detached BD_PedInteracao.
                    retorno = new BD_PedInteracao
                    {
                        IDPED = pedInteracaoEntity.IDPED,
                        HISTORICO = pedInteracaoEntity.HISTORICO,
                        DATA = pedInteracaoEntity.DATA,
                        CODUSUARIO = pedInteracaoEntity.CODUSUARIO,
                        TIPO = pedInteracaoEntity.TIPO,
                        IDPEDINTERACAO = pedInteracaoEntity.IDPEDINTERACAO
                    };
                }

                return retorno;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher PedInteracao (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Obter PedInteracao pelo idPed.
        /// </summary>
        /// <param name="idPed">Identificador pedido.</param>
        public List<BD_PedInteracao> getPedInteracaoByIdPed(int idPed)
        {
            try
            {
                List<BD_PedInteracao> listaRetorno = new List<BD_PedInteracao>();

                // The query is deferred, and it runs inside the loop, so its errors are still
                // caught below.
                var listaPedInteracaoEntity = ConexaoEntity.uNIPRODEntities.PEDINTERACAO.Where(row => row.IDPED == idPed);

                foreach (var pedInteracao in listaPedInteracaoEntity)
                {
                    // Each enumerated row is mapped separately, in the order the query returns
                    // them.
                    listaRetorno.Add(getPedInteracaoByPK(pedInteracao));
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter PedInteracao por idPed (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Obter PedInteracao pelo idCliente.
        /// </summary>
        /// <param name="idCliente">Identificador cliente.</param>
        public List<BD_PedInteracao> getPedInteracaoByIdCliente(int idCliente)
        {
            try
            {
                List<BD_PedInteracao> listaRetorno = new List<BD_PedInteracao>();

                // The client comes from the PEDIDO navigation property of each interaction, and it
                // is translated into the query.
                var listaDupInteracaoEntity = ConexaoEntity.uNIPRODEntities.PEDINTERACAO.Where(row => row.PEDIDO.IDCLIENTE == idCliente);

                foreach (var pedInteracao in listaDupInteracaoEntity)
                {
                    listaRetorno.Add(getPedInteracaoByPK(pedInteracao));
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                // Failures go through Excecao.lancarExcecao, not the message-building pattern used
                // by the idPed lookup.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Deletar PedInteracao pelo idPed.
        /// </summary>
        /// <param name="idPed">Identificador pedido.</param>
        public void deletePedInteracaoByIdPed(int idPed)
        {
            try
            {
                // The matching rows are selected by a deferred query; when no interaction has this
                // idPed, RemoveRange gets an empty sequence.
                var listaPedInteracao = ConexaoEntity.uNIPRODEntities.PEDINTERACAO.Where(row => row.IDPED == idPed);

                // RemoveRange enumerates the query, which is where the matching rows are actually
                // read.
                ConexaoEntity.uNIPRODEntitiesModificacao.PEDINTERACAO.RemoveRange(listaPedInteracao);

                // The deletes are sent to the database only at SaveChanges, so a failure leaves
                // every matching row in place or removes them all together, as one save.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // Failures from the query, RemoveRange or SaveChanges all reach this catch.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// Inserir interação.
        /// </summary>
        /// <param name="idPed">Identificador.</param>
        /// <param name="historico">Historico.</param>
        /// <param name="dataCriacao">Data criação.</param>
        /// <param name="codUsuario">Codigo usuario.</param>
        /// <param name="tipo">Tipo.</param>
        public void setPedInteracao(int idPed, string historico, DateTime dataCriacao, string codUsuario, short tipo)
        {
            try
            {
                PEDINTERACAO row = null;

                // TIPO is a short here; the duplicate insert takes a string instead.
                row = new PEDINTERACAO
                {
                    IDPED = idPed,
                    HISTORICO = historico,
                    DATA = dataCriacao,
                    CODUSUARIO = codUsuario,
                    TIPO = tipo
                };

                // The row is added to uNIPRODEntities, while the write is issued through
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.PEDINTERACAO.Add(row);

                // SaveChanges must come after Add; its failures reach the catch below.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        #endregion

        #region NotaInteracao

        /// <summary>
        /// Preencher NotaInteracao.
        /// </summary>
        /// <param name="notaInteracaoEntity">Entidade.</param>
        private BD_NotaInteracao getNotaInteracaoByPK(NOTAINTERACAO notaInteracaoEntity)
        {
            try
            {
                BD_NotaInteracao retorno = null;

                // A null entity gives null, the same as the other mappers.
                if (notaInteracaoEntity != null)
                {
                    // Field names match one to one between NOTAINTERACAO and BD_NotaInteracao.
                    retorno = new BD_NotaInteracao
                    {
                        IDNOTA = notaInteracaoEntity.IDNOTA,
                        HISTORICO = notaInteracaoEntity.HISTORICO,
                        DATA = notaInteracaoEntity.DATA,
                        CODUSUARIO = notaInteracaoEntity.CODUSUARIO,
                        TIPO = notaInteracaoEntity.TIPO,
                        IDNOTAINTERACAO = notaInteracaoEntity.IDNOTAINTERACAO
                    };
                }

                return retorno;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher NotaInteracao (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Obter NotaInteracao pelo idNota.
        /// </summary>
        /// <param name="idNota">Identificador nota.</param>
        public List<BD_NotaInteracao> getNotaInteracaoByIdNota(int idNota)
        {
            try
            {
                List<BD_NotaInteracao> listaRetorno = new List<BD_NotaInteracao>();

                // The query is deferred until the loop below enumerates it, filtering on an exact
                // IDNOTA match.
                var listaPedInteracaoEntity = ConexaoEntity.uNIPRODEntities.NOTAINTERACAO.Where(row => row.IDNOTA == idNota);

                foreach (var pedInteracao in listaPedInteracaoEntity)
                {
                    listaRetorno.Add(getNotaInteracaoByPK(pedInteracao));
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter NotaInteracao por idNota (DAOFormsPadrao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Obter NotaInteracao pelo idCliente.
        /// </summary>
        /// <param name="idCliente">Identificador cliente.</param>
        public List<BD_NotaInteracao> getNotaInteracaoByIdCliente(int idCliente)
        {
            try
            {
                // The list starts empty, so a client with no matching notes gives an empty list.
                List<BD_NotaInteracao> listaRetorno = new List<BD_NotaInteracao>();

                // The invoice owner is found by looking up TMOVNOTA by IDMOV inside the query (an
                // EXISTS, which the SQLite stand-in translates), so it runs as one SQL statement.
                // CODCFO is compared as text against idCliente.ToString(), so 42 matches "42" but
                // not "0042". A note with no TMOVNOTA row is not returned.
                var listaNotaInteracaoEntity = ConexaoEntity.uNIPRODEntities.NOTAINTERACAO.Where(row => ConexaoEntity.uNIPRODEntities.TMOVNOTA.Any(nota => nota.IDMOV == row.IDNOTA && nota.CODCFO == idCliente.ToString()));

                // Enumerating runs the single statement, and each match is then copied through
                // getNotaInteracaoByPK.
                foreach (var notaInteracao in listaNotaInteracaoEntity)
                {
                    listaRetorno.Add(getNotaInteracaoByPK(notaInteracao));
                }

                return listaRetorno;
            }
            catch (Exception ex)
            {
                // The failure is handed to Excecao.lancarExcecao and its result is thrown.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Obter lista notaInteracao pela notas.
        /// </summary>
        /// <param name="listaIdNota">Identificador notas.</param>
        public List<SC_NotaInteracao> getNotaInteracaoScriptByListaIdNota(List<int> listaIdNota)
        {
            try
            {
                // The ids are converted to int? so that Contains compares them with the nullable
                // IDNOTA column. For example, [5, 7] becomes [5, 7] as int? and the filter becomes
                // IDNOTA IN (5, 7); a repeated id does not repeat rows. An empty list matches no
                // rows, and a null list throws here, which the catch passes to Excecao.
                List<int?> listaIdNotaNullAux = listaIdNota.Select(idNota => (int?)idNota).ToList();

                // The filter stays an IQueryable, so the projection in preencheNotaInteracaoScript
                // is added to it before anything runs.
                IQueryable<NOTAINTERACAO> listaInteracaoEntity = ConexaoEntity.uNIPRODEntities.NOTAINTERACAO.Where(row => listaIdNotaNullAux.Contains(row.IDNOTA));

                return preencheNotaInteracaoScript(listaInteracaoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Preencher interação nota script.
        /// </summary>
        /// <param name="listaInteracaoEntity">Entidade.</param>
        private List<SC_NotaInteracao> preencheNotaInteracaoScript(IQueryable<NOTAINTERACAO> listaInteracaoEntity)
        {
            try
            {
                // The NOTA lookup is a left join of the query (the SQLite stand-in does not
                // translate a FirstOrDefault subquery), so it is part of the same SQL statement
                // rather than one call per note. The note number comes from NOTA and everything
                // else from NOTAINTERACAO.
                return (from row in listaInteracaoEntity
                        join nota in ConexaoEntity.uNIPRODEntities.NOTA on row.IDNOTA equals (int?)nota.IDNOTA into notas
                        from nota in notas.DefaultIfEmpty()
                        select new
                {
                    // The anonymous pair carries both sides of the join into the second Select. If
                    // more than one NOTA row shared an IDNOTA, the interaction would appear once
                    // for each.
                    NOTAINTERACAO = row,
                    NOTA = nota
                }).Select(row => new SC_NotaInteracao
                {
                    NUMERONOTA = row.NOTA.NUMERONOTA,
                    IDNOTA = row.NOTAINTERACAO.IDNOTA,
                    IDNOTAINTERACAO = row.NOTAINTERACAO.IDNOTAINTERACAO,
                    HISTORICO = row.NOTAINTERACAO.HISTORICO,
                    DATA = row.NOTAINTERACAO.DATA,
                    CODUSUARIO = row.NOTAINTERACAO.CODUSUARIO,
                    TIPO = row.NOTAINTERACAO.TIPO,
                }).ToList();
            }
            catch (Exception ex)
            {
                // Translation or execution errors from ToList reach this catch and go to
                // lancarExcecao.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Inserir interação.
        /// </summary>
        /// <param name="idNota">Identificador.</param>
        /// <param name="historico">Historico.</param>
        /// <param name="dataCriacao">Data criação.</param>
        /// <param name="codUsuario">Código usuario.</param>
        /// <param name="tipo">Tipo.</param>
        public void insertNotaInteracao(int idNota, string historico, DateTime dataCriacao, string codUsuario, short tipo)
        {
            try
            {
                NOTAINTERACAO row = null;

                // TIPO is a short, the same as for order interactions.
                row = new NOTAINTERACAO
                {
                    IDNOTA = idNota,
                    HISTORICO = historico,
                    DATA = dataCriacao,
                    CODUSUARIO = codUsuario,
                    TIPO = tipo
                };

                // The row is added to uNIPRODEntities, while the write is issued through
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.NOTAINTERACAO.Add(row);

                // The row is written only at SaveChanges, after Add.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // Insert failures go to lancarExcecaoInnerException, the same as the duplicate and
                // order inserts.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        #endregion
    }
}
