/*
 * Reads and writes the links between order items and production orders, and reads production-order
 * entries, turning entity rows into the data-layer models. The link reader builds one joined query
 * per call and materialises it with ToList. It fills each model from the link row, its order item
 * and its order. Link inserts go through the modification context and are saved at once. The entry
 * lookups share one filter pattern by order id, and optionally by entry id. Every public and
 * private method sends any exception through the Excecao helpers and rethrows what they return.
 */
using CamadaDados.Modelos;
using System;
using System.Data.Entity;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

namespace CamadaDados.DAO
{
    internal partial class DAOProducao
    {
        /// <summary>
        /// Takes an unexecuted query of link rows, so any filter the caller applied becomes part of
        /// the single SQL statement sent here. Returns one model per joined row.
        /// </summary>
        private List<SC_OrdemRelac> preencherOrdemRelacScript(IQueryable<ORDEMRELAC> listaOrdemRelacEntity)
        {
            try
            {
                // Each link row is paired with its order item (matched by order id and item
                // sequence) and its order; both lookups are left joins of the same database
                // query (the SQLite stand-in does not translate a FirstOrDefault subquery), so no
                // extra round trip is made per row.
                var ordemRelacEntity = from row in listaOrdemRelacEntity
                                       join pedItem in ConexaoEntity.uNIPRODEntities.PEDIDOITEMs on new { row.IDPED, IDSEQITEM = row.NSEQITEM } equals new { pedItem.IDPED, pedItem.IDSEQITEM } into itens
                                       from pedItem in itens.DefaultIfEmpty()
                                       join ped in ConexaoEntity.uNIPRODEntities.PEDIDOes on row.IDPED equals ped.IDPED into pedidos
                                       from ped in pedidos.DefaultIfEmpty()
                                       select new
                                        {
                                            // The anonymous shape keeps all three rows together so
                                            // the projection below can reach the order's
                                            // navigation properties, such as client, carrier and
                                            // salesperson.
                                            ORDEMRELAC = row,
                                            PEDIDOITEM = pedItem,
                                            PEDIDO = ped
                                        };

                // Because this projection is translated to SQL, member access on a missing order
                // item or order yields null instead of a null-reference error. The int? casts give
                // a non-nullable column a type that can hold that null. For example, a link whose
                // item sequence has no matching item gets null IDPROD and IDEDICAO but keeps its
                // IDPED, IDSEQITEM and IDORDEM.
                var listaOrdemRelac = ordemRelacEntity
                            .Select(row => new SC_OrdemRelac
                            {
                                IDPED = row.ORDEMRELAC.IDPED,
                                IDSEQITEM = row.ORDEMRELAC.NSEQITEM,
                                IDORDEM = row.ORDEMRELAC.IDORDEM,

                                IDPROD = (int?)row.PEDIDOITEM.IDPROD,
                                IDEDICAO = (int?)row.PEDIDOITEM.IDEDICAO,
                                IDCLIENTE = row.PEDIDO.IDCLIENTE,
                                NOMEFANTASIACLIENTE = row.PEDIDO.CLIENTE.NOMEFANTASIA,
                                NUMEROPED = row.PEDIDO.NUMEROPED,
                                SERIE = row.PEDIDO.SERIE,
                                INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO,
                                TIPOPRAZOENTREGADESC = row.PEDIDO.TIPOPRAZOENTREGA.DESCRICAO,
                                DATASAIDA = row.PEDIDO.DATASAIDA,
                                NOMETRANSPORTADORA = row.PEDIDO.TRANSPORTADORA.NOMEFANTASIA,
                                NOMEVENDEDOR = row.PEDIDO.VENDEDOR.NOME,

                                QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                                QUANTPRODUZIDA = row.PEDIDOITEM.QUANTPRODUZIDA,
                                QUANTFATURARESTOQUE = row.PEDIDOITEM.QUANTFATURARESTOQUE,
                                QUANTIDADEAFATURAR = row.PEDIDOITEM.QUANTIDADEAFATURAR,
                                VOLUME = row.PEDIDOITEM.VOLUME
                            })
                            .ToList();

                // An empty input query gives an empty list, not null.
                return listaOrdemRelac;
            }
            catch (Exception e)
            {
                // Database errors raised while ToList runs the query land here too, because
                // execution happens inside the try.
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Adds one link between an order item and a production order, then saves it in its own
        /// SaveChanges call.
        /// </summary>
        public void insertOrdemRelac(int idPed, int idSeqItem, int idOrdem)
        {
            try
            {
                ORDEMRELAC ordemRelacEntity = new ORDEMRELAC();
                // The item sequence is stored in the entity's NSEQITEM column, the same column the
                // reader above matches against IDSEQITEM.
                ordemRelacEntity.IDPED = idPed;
                ordemRelacEntity.NSEQITEM = idSeqItem;
                ordemRelacEntity.IDORDEM = idOrdem;

                ConexaoEntity.uNIPRODEntitiesModificacao.ORDEMRELAC.Add(ordemRelacEntity);
                // SaveChanges also writes any other pending changes tracked by the modification
                // context.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                // Insert failures go through the inner-exception variant of the helper, unlike the
                // read methods.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Copies an entry entity field by field into a new BD_OrdemProdLanc. A null entity returns
        /// null.
        /// </summary>
        private BD_OrdemProdLanc preencherOrdemProdLanc(ORDEMPRODLANC ordemProdLanc)
        {
            try
            {
                BD_OrdemProdLanc listaOrdemProdLanc = null;
                // Null passes through, so callers of the lookup below get null for an entry that
                // was not found.
                if(ordemProdLanc != null)
                {
                    listaOrdemProdLanc = new BD_OrdemProdLanc
                    {
                        IDORDEM = ordemProdLanc.IDORDEM,
                        IDORDEMLANC = ordemProdLanc.IDORDEMLANC,

                        IDLINHAPRODUTIVA = ordemProdLanc.IDLINHAPRODUTIVA,
                        IDOPERADOR = ordemProdLanc.IDOPERADOR,
                        IDOPERADORCOORD = ordemProdLanc.IDOPERADORCOORD,
                        IDINSULMOPAPEL = ordemProdLanc.IDINSULMOPAPEL,

                        TEMPOPREVISTO = ordemProdLanc.TEMPOPREVISTO,
                        TEMPOGASTO = ordemProdLanc.TEMPOGASTO,
                        DATAFIMPROD = ordemProdLanc.DATAFIMPROD,
                        QUANTIDADEPRODUZIDA = ordemProdLanc.QUANTIDADEPRODUZIDA,
                        PESODESPERDICIO = ordemProdLanc.PESODESPERDICIO,
                        OBSERVACAO = ordemProdLanc.OBSERVACAO,
                        VOLUMES = ordemProdLanc.VOLUMES,

                        CODUSUARIOCRIACAO = ordemProdLanc.CODUSUARIOCRIACAO,

                        DATAAPROPRIACAOCUSTO = ordemProdLanc.DATAAPROPRIACAOCUSTO,
                        CODUSUARIOAPROPRIACAOCUSTO = ordemProdLanc.CODUSUARIOAPROPRIACAOCUSTO,

                        VALORCUSTO = ordemProdLanc.VALORCUSTO,
                        VALORGANHO = ordemProdLanc.VALORGANHO,
                        PESOPAPELCONSUMIDO = ordemProdLanc.PESOPAPELCONSUMIDO
                    };
                }

                return listaOrdemProdLanc;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Looks up one entry by order id and entry id.
        /// </summary>
        public BD_OrdemProdLanc getOrdemProdLancByIdOrdemIdOrdemLanc(int idOrdem, int idOrdemLanc)
        {
            try
            {
                // FirstOrDefault returns null when nothing matches. The query has no ordering, so
                // if several rows shared the pair, which one comes back is not fixed.
                ORDEMPRODLANC ordemProdLancEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC
                                                                .FirstOrDefault(row => row.IDORDEM == idOrdem && row.IDORDEMLANC == idOrdemLanc);

                return preencherOrdemProdLanc(ordemProdLancEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Builds, without running, a query of every entry for one order and hands it to
        /// preencherOrdemProdLancScript, which executes it.
        /// </summary>
        public List<SC_OrdemProdLanc> getOrdemProdLancScriptByIdOrdem(int idOrdem)
        {
            try
            {
                // The filter stays on the IQueryable, so it is applied in the database, not in
                // memory.
                IQueryable<ORDEMPRODLANC> listaOrdemProdLancEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC
                                                                    .Where(row => row.IDORDEM == idOrdem);

                return preencherOrdemProdLancScript(listaOrdemProdLancEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Same as the method above but narrowed to a single entry. The result is still a list,
        /// empty when no row matches.
        /// </summary>
        public List<SC_OrdemProdLanc> getOrdemProdLancScriptByOrdemLancamento(int idOrdem, int idOrdemLanc)
        {
            try
            {
                // Both ids go into the same Where, so one query filters on the pair.
                IQueryable<ORDEMPRODLANC> listaOrdemProdLancEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC
                                                                   .Where(row => row.IDORDEM == idOrdem && row.IDORDEMLANC == idOrdemLanc);

                return preencherOrdemProdLancScript(listaOrdemProdLancEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
