/*
 * Reads, inserts and deletes production order launch records (ORDEMPRODLANC) through entity
 * contexts. The reader takes a query built elsewhere and turns each entity into an
 * SC_OrdemProdLanc. It adds names from the related line, operator, coordinator and product rows,
 * and a start and end span taken from the record's production time rows. Insert and delete write
 * through uNIPRODEntitiesModificacao and save at once, while delete finds its rows through
 * uNIPRODEntities. Each method passes a caught exception to an Excecao helper and throws what that
 * helper returns.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        /// <summary>
        /// The incoming query is not run until the ToList at the end, so any filter the caller
        /// added runs together with this projection in one query.
        /// </summary>
        private List<SC_OrdemProdLanc> preencherOrdemProdLancScript(IQueryable<ORDEMPRODLANC> listaOrdemProdLancEntity)
        {
            try
            {
                // For each record, the earliest DATAINICIO and the latest DATAFIM among its
                // TEMPOPRODUCAO rows are picked inside the query. For example, time rows
                // 08:00–09:30 and 10:00–12:00 give a start of 08:00 and an end of 12:00.
                return listaOrdemProdLancEntity.Select(row => new
                {
                    ORDEMPRODLANC = row,
                    DATAINICIOPROD = row.TEMPOPRODUCAO.OrderBy(tempo => tempo.DATAINICIO).FirstOrDefault().DATAINICIO,
                    DATAFIMPROD = row.TEMPOPRODUCAO.OrderByDescending(tempo => tempo.DATAFIM).FirstOrDefault().DATAFIM
                }).Select(row => new SC_OrdemProdLanc {
                    IDORDEM = row.ORDEMPRODLANC.IDORDEM,
                    IDORDEMLANC = row.ORDEMPRODLANC.IDORDEMLANC,
                    IDLINHAPRODUTIVA = row.ORDEMPRODLANC.IDLINHAPRODUTIVA,
                    IDOPERADOR = row.ORDEMPRODLANC.IDOPERADOR,
                    IDOPERADORCOORD = row.ORDEMPRODLANC.IDOPERADORCOORD,
                    IDINSULMOPAPEL = row.ORDEMPRODLANC.IDINSULMOPAPEL,
                    TEMPOPREVISTO = row.ORDEMPRODLANC.TEMPOPREVISTO,
                    TEMPOGASTO = row.ORDEMPRODLANC.TEMPOGASTO,
                    DATAFIMPROD = row.ORDEMPRODLANC.DATAFIMPROD,
                    QUANTIDADEPRODUZIDA = row.ORDEMPRODLANC.QUANTIDADEPRODUZIDA,
                    PESODESPERDICIO = row.ORDEMPRODLANC.PESODESPERDICIO,
                    OBSERVACAO = row.ORDEMPRODLANC.OBSERVACAO,
                    VOLUMES = row.ORDEMPRODLANC.VOLUMES,
                    CODUSUARIOCRIACAO = row.ORDEMPRODLANC.CODUSUARIOCRIACAO,
                    DATAAPROPRIACAOCUSTO = row.ORDEMPRODLANC.DATAAPROPRIACAOCUSTO,
                    CODUSUARIOAPROPRIACAOCUSTO = row.ORDEMPRODLANC.CODUSUARIOAPROPRIACAOCUSTO,
                    VALORCUSTO = row.ORDEMPRODLANC.VALORCUSTO,
                    VALORGANHO = row.ORDEMPRODLANC.VALORGANHO,
                    PESOPAPELCONSUMIDO = row.ORDEMPRODLANC.PESOPAPELCONSUMIDO,
                    IDPRODCAIXA = row.ORDEMPRODLANC.PRODUTO == null ? null : row.ORDEMPRODLANC.PRODUTO.IDPRODCAIXA,
                    NOMELINHAPRODUTIVA = row.ORDEMPRODLANC.LINHAPRODUTIVA == null ? null : row.ORDEMPRODLANC.LINHAPRODUTIVA.NOME,
                    NOMEOPERADOR = row.ORDEMPRODLANC.OPERADOR == null ? null : row.ORDEMPRODLANC.OPERADOR.NOME,
                    NOMECOORDENADOR = row.ORDEMPRODLANC.OPERADOR1 == null ? null : row.ORDEMPRODLANC.OPERADOR1.NOME,
                    NOMEINSUMO = row.ORDEMPRODLANC.PRODUTO == null ? null : row.ORDEMPRODLANC.PRODUTO.NOMEFANTASIA,
                    DATAINICIO = row.DATAINICIOPROD,
                    DATAFIM = row.DATAFIMPROD
                }).ToList();
            }
            catch (Exception e)
            {
               // Errors from building or running the query reach here, because ToList runs inside
               // the try block. This path uses lancarExcecao, while the write methods use
               // lancarExcecaoInnerException.
               throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// The caller supplies both keys, IDORDEM and IDORDEMLANC; nothing here computes the launch
        /// number. Nullable parameters are stored as given. Cost fields such as VALORCUSTO and
        /// DATAAPROPRIACAOCUSTO are not set here.
        /// </summary>
        public void insertOrdemProdLanc(int idOrdem,
                                              int idOrdemLanc,
                                              int? idLinhaProdutiva,
                                              int? idOperador,
                                              int? idOperadorCoord,
                                              int? idInsumoPapel,
                                              string tempoPrevisto,
                                              string tempoGasto,
                                              DateTime? dataFimProd,
                                              decimal? quantidadeProduzida,
                                              decimal? pesoDesperdicio,
                                              string observacao,
                                              int? volume,
                                              string codUsuarioCriacao,
                                              decimal pesoPapelConsumido)
        {
            try
            {
                // The parameter named idInsumoPapel fills the column spelled IDINSULMOPAPEL, which
                // the reader also uses for NOMEINSUMO through PRODUTO.
                ORDEMPRODLANC ordemProdLanc = new ORDEMPRODLANC()
                {
                    IDORDEM = idOrdem,
                    IDORDEMLANC = idOrdemLanc,
                    IDLINHAPRODUTIVA = idLinhaProdutiva,
                    IDOPERADOR = idOperador,
                    IDOPERADORCOORD = idOperadorCoord,
                    IDINSULMOPAPEL = idInsumoPapel,
                    TEMPOPREVISTO = tempoPrevisto,
                    TEMPOGASTO = tempoGasto,
                    DATAFIMPROD = dataFimProd,
                    QUANTIDADEPRODUZIDA = quantidadeProduzida,
                    PESODESPERDICIO = pesoDesperdicio,
                    OBSERVACAO = observacao,
                    VOLUMES = volume,
                    CODUSUARIOCRIACAO = codUsuarioCriacao,
                    PESOPAPELCONSUMIDO = pesoPapelConsumido
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMPRODLANC.Add(ordemProdLanc);
                // SaveChanges runs right after Add, so each call writes its row at once rather
                // than joining a larger unit of work.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                // Database errors raised by SaveChanges, such as a key clash on a repeated order
                // and launch pair, reach here.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Every record matching both the order and the launch number is removed, whatever the
        /// count. When nothing matches, SaveChanges has nothing to remove.
        /// </summary>
        public void deleteOrdemProdLancByOrdemLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                // The match is made on the read context uNIPRODEntities, while the removal and
                // save below go through uNIPRODEntitiesModificacao.
                IQueryable<ORDEMPRODLANC> ordemProdLancEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC.Where(row => row.IDORDEM == idOrdem && row.IDORDEMLANC == idOrdemLanc);
                if (ordemProdLancEntity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMPRODLANC.RemoveRange(ordemProdLancEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
    }
}
