/*
 * Turns a query of order items into a flat list of SC_PedidoItemProgramar rows, each row combining
 * fields from the item, its order, the order's client and the item's product, edition and lookup
 * descriptions. The method first pairs each item with its order and client, then builds the flat
 * row from that pairing. Both steps only extend the given query, so nothing runs until the list is
 * materialized, and any failure is rethrown through the shared exception helper.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial 
    {
        /// <summary>
        /// Takes a query the caller has already filtered and returns one flattened row per order
        /// item, in the source query's order.
        /// </summary>
        private List<SC_PedidoItemProgramar> preencherPedidoItemProgramar(IQueryable<PEDIDOITEM> listaPedidoItemEntity)
        {
            try
            {
                // Pairs each item with its order and the order's client under short names, so the
                // next projection can read client fields from CLIENTE rather than from the longer
                // path through the order.
                var listaPedido = from row in listaPedidoItemEntity
                                  select new
                                  {
                                      PEDIDOITEM = row,
                                      PEDIDO = row.PEDIDO,
                                      CLIENTE = row.PEDIDO.CLIENTE,
                                  };

                // Composes the flat row onto the same query; the result is still an IQueryable
                // until ToList runs it.
                var lPedido = from row in listaPedido
                              select new SC_PedidoItemProgramar
                              {
                                  NOMEEMPRESA = row.PEDIDO.EMPRESA.NOME,
                                  DESCAUXSTATUSPRODITEM = row.PEDIDOITEM.PEDITEMSTATUSPROD.DESCRICAOAUX,
                                  DESCSTATUSMOV = row.PEDIDO.STATUSMOV.DESCRICAO,
                                  NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                                  IDARQUIVO = row.CLIENTE.IDARQUIVO,
                                  NOMEEDICAO = row.PEDIDOITEM.EDICAO.DESCRICAO,
                                  TINTAS = row.PEDIDOITEM.EDICAO.TINTAS,
                                  CODARQUIVO = row.PEDIDOITEM.EDICAO.CODARQUIVO,
                                  COUNTSEMEDICAORELAC = row.PEDIDOITEM.EDICAO.EDICAODESTINO.Count(relac => relac.IDEDICAO == -1),
                                  NOMEFANTASIAINSULMO = row.PEDIDOITEM.PRODUTO.PRODUTOINSUMO.NOMEFANTASIA,
                                  IDPED = row.PEDIDOITEM.IDPED,
                                  IDSEQITEM = row.PEDIDOITEM.IDSEQITEM,
                                  IDPROD = row.PEDIDOITEM.IDPROD,
                                  IDEDICAO1 = row.PEDIDOITEM.IDEDICAO,
                                  IDLIBERARDESIGN = row.PEDIDOITEM.IDLIBERARDESIGN,
                                  VOLUME = row.PEDIDOITEM.VOLUME,
                                  QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                                  QUANTIDADEPRODUZIDA = (row.PEDIDOITEM.QUANTPRODUZIDA == null ? 0 : row.PEDIDOITEM.QUANTPRODUZIDA),
                                  PRECOUNITARIO = row.PEDIDOITEM.PRECOUNITARIO,
                                  CODSTATUSPROD = row.PEDIDOITEM.CODSTATUSPROD,
                                  VALORCLICHE = row.PEDIDOITEM.VALORCLICHE,
                                  IDEMP = row.PEDIDO.IDEMP,
                                  IDCLIENTE = row.PEDIDO.IDCLIENTE,
                                  NUMEROPED = row.PEDIDO.NUMEROPED,
                                  CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV,
                                  SERIE1 = row.PEDIDO.SERIE,
                                  DATAEMISSAO = row.PEDIDO.DATAEMISSAO,
                                  DATASAIDA = row.PEDIDO.DATASAIDA,
                                  INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO,
                                  NOMEVENDEDOR = row.PEDIDO.VENDEDOR.NOME,
                                  NOMEFANTASIAPRODUTO = row.PEDIDOITEM.PRODUTO.NOMEFANTASIA,
                                  CODIGOPROD = row.PEDIDOITEM.PRODUTO.CODIGOPROD,
                                  CODFORMAFISCAL = row.PEDIDOITEM.PRODUTO.CODFORMAFISCAL,
                                  CODUND = row.PEDIDOITEM.PRODUTO.CODUND,
                                  IDPAPELGRAMATURA = row.PEDIDOITEM.PRODUTO.IDPAPELGRAMATURA,
                                  IDPRODCOV = row.PEDIDOITEM.PRODUTO.IDPRODCOV,
                                  IDPRODINSULMO = row.PEDIDOITEM.PRODUTO.IDPRODINSULMO,
                                  IDPRODCAIXA = row.PEDIDOITEM.PRODUTO.IDPRODCAIXA,
                                  IDCLASSE = row.PEDIDOITEM.PRODUTO.IDCLASSE,
                                  IDCATEGORIA = row.PEDIDOITEM.PRODUTO.IDCATEGORIA,
                                  IDSUBCATEGORIA = row.PEDIDOITEM.PRODUTO.IDSUBCATEGORIA,
                                  ALTURA = row.PEDIDOITEM.PRODUTO.ALTURA,
                                  LARGURA = row.PEDIDOITEM.PRODUTO.LARGURA,
                                  PESOLIQUIDO = row.PEDIDOITEM.PRODUTO.PESOLIQUIDO,
                                  DESCPRODCLASSE = row.PEDIDOITEM.PRODUTO.PRODCLASSE.DESCRICAO,
                                  DESCSUBCATEGORIA = row.PEDIDOITEM.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                                  DESCPAPELGRAMATURA = row.PEDIDOITEM.PRODUTO.PRODPAPELGRAMATURA.DESCRICAO,
                                  DESCTIPOPRAZOENTREGA = row.PEDIDO.TIPOPRAZOENTREGA.DESCRICAO,
                                  GERABOLETO = row.PEDIDO.TIPOMOVIMENTO.GERABOLETO
                              };
                // Runs the whole composed query here, so errors raised while it executes are also
                // caught below.
                return lPedido.ToList<SC_PedidoItemProgramar>();
            }
            catch (Exception e)
            {
                // Every exception, whether raised while building or while executing the query, is
                // passed to Excecao.lancarExcecaoInnerException with a null second argument, and
                // whatever that returns is thrown.
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
    }
}
