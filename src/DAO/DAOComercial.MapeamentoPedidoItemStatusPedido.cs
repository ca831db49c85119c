/*
 * Turns a caller-supplied query over order items into a flat list of SC_PedidoItemStatusPedido
 * records. Each record combines fields from the item, its product, edition and status description,
 * plus the production line of the newest production order linked to that item. The caller's query
 * is extended rather than enumerated, so filtering and projection run as one database round trip
 * when ToList executes.
 */
namespace CamadaDados.DAO
{
    using CamadaDados.Modelos;
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Linq;

    internal partial class DAOComercial
    {
        /// <summary>
        /// Filtering is left to the caller, so an empty input query yields an empty list.
        /// Production orders are matched per item on both IDPED and IDSEQITEM against ORDEMRELAC's
        /// IDPED and NSEQITEM.
        /// </summary>
        private List<SC_PedidoItemStatusPedido> preencherPedidoItemStatusPedido(IQueryable<PEDIDOITEM> listaPedidoItemEntity)
        {
            try
            {
                // The whole query, including the correlated subquery for the newest production
                // order, is translated by Entity Framework and executed only by ToList, so
                // exceptions from the database surface inside this try. The production order is a
                // left join on the newest id (o substituto SQLite não traduz um FirstOrDefault na
                // projeção, que vira APPLY).
                return (from row in listaPedidoItemEntity
                        let idOrdem = ConexaoEntity.uNIPRODEntities.ORDEMRELAC
                                .Where(ordemRelac => ordemRelac.IDPED == row.IDPED && ordemRelac.NSEQITEM == row.IDSEQITEM)
                                .Max(ordemRelac => (int?)ordemRelac.IDORDEM)
                        join ord in ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO on idOrdem equals (int?)ord.IDORDEM into ordens
                        from ord in ordens.DefaultIfEmpty()
                        select new
                        {
                            // The intermediate anonymous row keeps the item and its outer-joined
                            // production order together, so the final projection reads both from
                            // one range variable.
                            PEDIDOITEM = row,
                            PEDIDO = row.PEDIDO,
                            CLIENTE = row.PEDIDO.CLIENTE,
                            ORDEMPRODUCAO = ord
                        } into row
                        select new SC_PedidoItemStatusPedido
                        {
                            // Example: an item linked to production orders 12 and 15 gets 15 from
                            // Max and shows order 15's line name. An item with no links gets a
                            // null id, matches nothing in the join, and ord stays null. Entity
                            // Framework then reads the navigation through null as a null
                            // NOMELINHAPRODUTIVA instead of throwing.
                            IDPED = row.PEDIDOITEM.IDPED,
                            IDSEQITEM = row.PEDIDOITEM.IDSEQITEM,
                            IDPROD = row.PEDIDOITEM.IDPROD,
                            IDEDICAO = row.PEDIDOITEM.IDEDICAO,
                            IDLIBERARDESIGN = row.PEDIDOITEM.IDLIBERARDESIGN,
                            VOLUME = row.PEDIDOITEM.VOLUME,
                            QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                            QUANTIDADEPRODUZIDA = row.PEDIDOITEM.QUANTPRODUZIDA,
                            PRECOUNITARIO = row.PEDIDOITEM.PRECOUNITARIO,
                            NOMEEDICAO = row.PEDIDOITEM.EDICAO.DESCRICAO,
                            NOMELINHAPRODUTIVA = row.ORDEMPRODUCAO.LINHAPRODUTIVA.NOME,
                            CODSTATUSPROD = row.PEDIDOITEM.CODSTATUSPROD,
                            VALORCLICHE = row.PEDIDOITEM.VALORCLICHE,
                            QUANTFATURARESTOQUE = row.PEDIDOITEM.QUANTFATURARESTOQUE,
                            ISBALCAO = row.PEDIDOITEM.ISBALCAO,
                            NOMEFANTASIAPRODUTO = row.PEDIDOITEM.PRODUTO.NOMEFANTASIA,
                            CODIGOPROD = row.PEDIDOITEM.PRODUTO.CODIGOPROD,
                            CODUND = row.PEDIDOITEM.PRODUTO.CODUND,
                            IDCLASSE = row.PEDIDOITEM.PRODUTO.IDCLASSE,
                            IDPAPEL = row.PEDIDOITEM.PRODUTO.IDPAPEL,
                            IDPAPELGRAMATURA = row.PEDIDOITEM.PRODUTO.IDPAPELGRAMATURA,
                            IDPRODINSULMO = row.PEDIDOITEM.PRODUTO.IDPRODINSULMO,
                            IDCATEGORIA = row.PEDIDOITEM.PRODUTO.IDCATEGORIA,
                            IDSUBCATEGORIA = row.PEDIDOITEM.PRODUTO.IDSUBCATEGORIA,
                            ALTURA = row.PEDIDOITEM.PRODUTO.ALTURA,
                            LARGURA = row.PEDIDOITEM.PRODUTO.LARGURA,
                            PESOLIQUIDO = row.PEDIDOITEM.PRODUTO.PESOLIQUIDO,
                            DESCSTATUSPRODITEM = row.PEDIDOITEM.PEDITEMSTATUSPROD.DESCRICAOAUX
                        }).ToList();
            }
            catch (Exception exception)
            {
                // The exception returned by Excecao.lancarExcecaoInnerException is thrown in place
                // of the caught one.
                throw Excecao.lancarExcecaoInnerException(exception);
            }
        }
    }
}
