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
            // The query only runs at ToList below, so database errors surface inside this try
            // rather than at the caller.
            try
            {
                // The whole expression is translated to one SQL statement by Entity Framework.
                // Each FirstOrDefault lookup becomes a subquery, and a link with no matching
                // document yields null rather than failing.
                return (from row in listaMovRelacEntity
                        select new
                        {
                            // A link id is checked against quotes, orders and invoices alike. The
                            // ?? chains below take the quote's value first, then the order's, then
                            // the invoice's. If none matches, the number and cancelled flag stay
                            // null. Through SQL, member access on a missing document gives null
                            // instead of throwing.
                            MOVRELAC = row,
                            ORCAMENTOORIGEM = (from orc in ConexaoEntity.uNIPRODEntities.ORCAMENTO
                                               where orc.IDORC == row.IDMOVORIGEM
                                               select orc).FirstOrDefault(),
                            PEDIDOORIGEM = (from ped in ConexaoEntity.uNIPRODEntities.PEDIDOes
                                            where ped.IDPED == row.IDMOVORIGEM
                                            select ped).FirstOrDefault(),
                            NOTAORIGEM = (from nota in ConexaoEntity.uNIPRODEntities.NOTA
                                          where nota.IDNOTA == row.IDMOVORIGEM
                                          select nota).FirstOrDefault(),
                            ORCAMENTODESTINO = (from orc in ConexaoEntity.uNIPRODEntities.ORCAMENTO
                                                where orc.IDORC == row.IDMOVDESTINO
                                                select orc).FirstOrDefault(),
                            PEDIDODESTINO = (from ped in ConexaoEntity.uNIPRODEntities.PEDIDOes
                                             where ped.IDPED == row.IDMOVDESTINO
                                             select ped).FirstOrDefault(),
                            NOTADESTINO = (from nota in ConexaoEntity.uNIPRODEntities.NOTA
                                           where nota.IDNOTA == row.IDMOVDESTINO
                                           select nota).FirstOrDefault()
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
                // Errors from the query are rethrown through the inner-exception variant of the
                // helper.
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
                // Deferred query: filtering by origin id happens in the database when the helper
                // materializes it.
                IQueryable<ZZMOVRELAC> listaMovRelacEntity = from row in ConexaoEntity.uNIPRODEntities.ZZMOVRELAC
                                                             where row.IDMOVORIGEM == idOrigem
                                                             select row;

                // An origin with no links gives an empty list, not null.
                return preencherMovRelacScript(listaMovRelacEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
