/*
 * Lists the links between commercial movements for a given origin id, each with the number and
 * cancelled flag of the document at both ends. getMovRelacScriptByIdOrigem builds an unexecuted
 * query over ZZMOVRELAC and hands it to preencherMovRelacScript. The helper joins that query
 * against the quote (ORCAMENTO), order (PEDIDO) and invoice (NOTA) tables and materialises the
 * result with ToList. An origin id with no links yields an empty list.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region Métodos auxiliares


        /// <summary>
        /// Preenche objeto da camada de negócio 
        /// </summary>
        /// <param name="listaMovRelacEntity"></param>
        /// <returns></returns>
        private List<SC_MovRelac> preencherMovRelacScript(IQueryable<ZZMOVRELAC> listaMovRelacEntity)
        {
            // An id on either side of a link may point to a quote, an order or an invoice, so both
            // ids are joined against all three tables.
            try
            {
                // The whole expression is translated to one SQL statement by Entity Framework.
                // Each lookup is a left join on the document's id (o substituto SQLite não traduz um
                // FirstOrDefault na projeção, que vira APPLY), and a link with no matching
                // document yields null rather than failing.
                return (from row in listaMovRelacEntity
                        join orcOrigem in ConexaoEntity.uNIPRODEntities.ORCAMENTO on row.IDMOVORIGEM equals orcOrigem.IDORC into orcsOrigem
                        from orcOrigem in orcsOrigem.DefaultIfEmpty()
                        join pedOrigem in ConexaoEntity.uNIPRODEntities.PEDIDOes on row.IDMOVORIGEM equals pedOrigem.IDPED into pedsOrigem
                        from pedOrigem in pedsOrigem.DefaultIfEmpty()
                        join notaOrigem in ConexaoEntity.uNIPRODEntities.NOTA on row.IDMOVORIGEM equals notaOrigem.IDNOTA into notasOrigem
                        from notaOrigem in notasOrigem.DefaultIfEmpty()
                        join orcDestino in ConexaoEntity.uNIPRODEntities.ORCAMENTO on row.IDMOVDESTINO equals orcDestino.IDORC into orcsDestino
                        from orcDestino in orcsDestino.DefaultIfEmpty()
                        join pedDestino in ConexaoEntity.uNIPRODEntities.PEDIDOes on row.IDMOVDESTINO equals pedDestino.IDPED into pedsDestino
                        from pedDestino in pedsDestino.DefaultIfEmpty()
                        join notaDestino in ConexaoEntity.uNIPRODEntities.NOTA on row.IDMOVDESTINO equals notaDestino.IDNOTA into notasDestino
                        from notaDestino in notasDestino.DefaultIfEmpty()
                        select new
                        {
                            // Each side takes its values from the first table that matched,
                            // checked in order quote, order, invoice. For example, if the origin
                            // id matches no quote but matches an order, NUMEROORIGEM comes from
                            // NUMEROPED and RELCANCELADOORIGEM from that order's STATUSMOV. If
                            // none match, both fields stay null, because member access on a
                            // missing joined row becomes a null column in the query instead of
                            // throwing.
                            MOVRELAC = row,
                            ORCAMENTOORIGEM = orcOrigem,
                            PEDIDOORIGEM = pedOrigem,
                            NOTAORIGEM = notaOrigem,
                            ORCAMENTODESTINO = orcDestino,
                            PEDIDODESTINO = pedDestino,
                            NOTADESTINO = notaDestino
                        }
                    ).Select(row => new SC_MovRelac
                    {
                        IDORIGEM = row.MOVRELAC.IDMOVORIGEM,
                        NUMEROORIGEM = row.ORCAMENTOORIGEM.NUMEROORC ?? row.PEDIDOORIGEM.NUMEROPED ?? row.NOTAORIGEM.NUMERONOTA,
                        RELCANCELADOORIGEM = row.ORCAMENTOORIGEM.STATUSMOV.RELCANCELADO ?? row.PEDIDOORIGEM.STATUSMOV.RELCANCELADO ?? row.NOTAORIGEM.STATUSMOV.RELCANCELADO,

                        IDDESTINO = row.MOVRELAC.IDMOVDESTINO,
                        NUMERODESTINO = row.ORCAMENTODESTINO.NUMEROORC ?? row.PEDIDODESTINO.NUMEROPED ?? row.NOTADESTINO.NUMERONOTA,
                        RELCANCELADODESTINO = row.ORCAMENTODESTINO.STATUSMOV.RELCANCELADO ?? row.PEDIDODESTINO.STATUSMOV.RELCANCELADO ?? row.NOTADESTINO.STATUSMOV.RELCANCELADO
                    }).ToList();
            }
            catch (Exception ex)
            {
                // Any failure, including one raised by the database when ToList runs, is passed to
                // Excecao.lancarExcecaoInnerException, and the exception it returns is thrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion


        /// <summary>
        /// Retorna a relação entre movimentos com base no ID de origem
        /// </summary>
        /// <param name="idOrigem"></param>
        public List<SC_MovRelac> getMovRelacScriptByIdOrigem(int idOrigem)
        {
            try
            {
                // This query is not executed here. The origin filter is combined with the helper's
                // joins, so the database receives a single statement when the helper calls ToList.
                IQueryable<ZZMOVRELAC> listaMovRelacEntity = from row in ConexaoEntity.uNIPRODEntities.ZZMOVRELAC
                                                             where row.IDMOVORIGEM == idOrigem
                                                             select row;

                return preencherMovRelacScript(listaMovRelacEntity);
            }
            catch (Exception ex)
            {
                // Exceptions from the helper arrive here already converted once, and are passed
                // again through Excecao.lancarExcecao.
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
