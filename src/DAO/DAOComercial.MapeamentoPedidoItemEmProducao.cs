/*
 * Turns a caller-filtered query of order items into a flat list of production-view records, one
 * per item, joining the item with its order, client, company, seller, product, edition and at most
 * one production order. The caller's query is not executed here until ToList, so any filters it
 * already carries run in the same SQL statement. The production order chosen for an item is the
 * highest IDORDEM among its ORDEMRELAC links whose order status is null or not 3. Items with no
 * such link are still returned, with their production-order fields left null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using CamadaDados.Modelos;
using System.Linq.Expressions;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// The result has exactly one entry per row of listaPedidoItemEntity, because the left join
        /// matches at most one ORDEMPRODUCAO per item. An empty input query gives an empty list.
        /// </summary>
        private List<SC_PedidoItemEmProducao> preencherPedidoItemEmProducao(IQueryable<PEDIDOITEM> listaPedidoItemEntity)
        {
            try
            {
                // The inner projection is composed into one query, so the subqueries and
                // navigations are translated to SQL and run in a single round trip when ToList
                // executes, not per item in memory. The production order is a left join on the
                // newest id (o substituto SQLite não traduz um FirstOrDefault na projeção, que vira
                // APPLY).
                return (from row in
                            (from row in listaPedidoItemEntity
                             let idOrdem = ConexaoEntity.uNIPRODEntities.ORDEMRELAC.Where(ordemRelac =>
                                         ordemRelac.IDPED == row.IDPED &&
                                         ordemRelac.NSEQITEM == row.IDSEQITEM &&
                                         (ordemRelac.ORDEMPRODUCAO.IDSTATUSORDEM == null ||
                                         ordemRelac.ORDEMPRODUCAO.IDSTATUSORDEM != 3))
                                     .Max(ordemRelac => (int?)ordemRelac.IDORDEM)
                             join ord in ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO on idOrdem equals (int?)ord.IDORDEM into ordens
                             from ord in ordens.DefaultIfEmpty()
                             select new
                             {
                                 // The anonymous row keeps whole entities so that the outer select
                                 // can reach their navigations. For example, if an item links to
                                 // orders 7 (status 2) and 9 (status 3), order 9 is filtered out
                                 // and idOrdem is 7. With no qualifying link, Max over the empty
                                 // set gives null because of the int? cast, which equals no
                                 // IDORDEM, so DefaultIfEmpty leaves ord null.
                                 PEDIDOITEM = row,
                                 PEDIDO = row.PEDIDO,
                                 CLIENTE = row.PEDIDO.CLIENTE,
                                 ORDEMPRODUCAO = ord
                             })
                        select new SC_PedidoItemEmProducao
                        {
                            // Every member is read inside the SQL-translated projection, so paths
                            // through a missing ORDEMPRODUCAO or another missing reference come
                            // back as NULL instead of throwing in memory. The (int?) cast on
                            // IDORDEM is what allows that null to be materialized.
                            // COUNTSEMEDICAORELAC counts only the edition's EDICAODESTINO rows
                            // whose IDEDICAO is -1.
                            NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                            NOMEEMPRESA = row.PEDIDO.EMPRESA.NOME,
                            NOMEEDICAO = row.PEDIDOITEM.EDICAO.DESCRICAO,
                            TINTAS = row.PEDIDOITEM.EDICAO.TINTAS,
                            CODARQUIVO = row.PEDIDOITEM.EDICAO.CODARQUIVO,

                            COUNTSEMEDICAORELAC = row.PEDIDOITEM.EDICAO.EDICAODESTINO.Count(relac => relac.IDEDICAO == -1),
                            NOMEFANTASIAINSULMO = row.PEDIDOITEM.PRODUTO.PRODUTOINSUMO.NOMEFANTASIA,
                            NOMELINHAPRODUTIVA = row.ORDEMPRODUCAO.LINHAPRODUTIVA.NOME,
                            CODLINHAPRODUTIVA = row.ORDEMPRODUCAO.LINHAPRODUTIVA.CODLINHAPRODUTIVA,
                            OBSERVACAO = row.ORDEMPRODUCAO.OBSERVACAO,
                            DATACRIACAOORDEM = row.ORDEMPRODUCAO.DATACRIACAO,
                            DATAINICIOPROD = row.ORDEMPRODUCAO.DATAINICIOPROD,
                            IDORDEM = (int?)row.ORDEMPRODUCAO.IDORDEM,
                            IDSTATUSORDEM = row.ORDEMPRODUCAO.IDSTATUSORDEM,

                            IDEMP = row.PEDIDO.IDEMP,
                            IDCLIENTE = row.PEDIDO.IDCLIENTE,
                            NUMEROPED = row.PEDIDO.NUMEROPED,
                            CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV,
                            DATAEMISSAO = row.PEDIDO.DATAEMISSAO,
                            DATASAIDA = row.PEDIDO.DATASAIDA,
                            INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO,
                            NOMEVENDEDOR = row.PEDIDO.VENDEDOR.NOME,

                            IDPED = row.PEDIDOITEM.IDPED,
                            IDSEQITEM = row.PEDIDOITEM.IDSEQITEM,
                            IDPROD = row.PEDIDOITEM.IDPROD,
                            IDEDICAO = row.PEDIDOITEM.IDEDICAO,
                            IDLIBERARDESIGN = row.PEDIDOITEM.IDLIBERARDESIGN,
                            VOLUME = row.PEDIDOITEM.VOLUME,
                            QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                            QUANTIDADEPRODUZIDA = row.PEDIDOITEM.QUANTPRODUZIDA,
                            PRECOUNITARIO = row.PEDIDOITEM.PRECOUNITARIO,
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

                            DESCTIPOPRAZOENTREGA = row.PEDIDO.TIPOPRAZOENTREGA.DESCRICAO,
                            DESCSTATUSPRODITEM = row.PEDIDOITEM.PEDITEMSTATUSPROD.DESCRICAOAUX
                        }).ToList();
            }
            catch (Exception e)
            {
                // Any failure during query translation, execution or materialization is passed to
                // Excecao.lancarExcecaoInnerException with a null second argument, and the
                // exception it returns is the one thrown. The method therefore never returns a
                // partial list.
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
    }
}
