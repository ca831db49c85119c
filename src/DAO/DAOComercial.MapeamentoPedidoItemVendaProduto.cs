/*
 * Turns a query of order items into a flat list of sale-product rows, each joining the item with
 * its order, client, seller, edition, product, product class, subcategory and paper, plus the
 * client's main address. The caller's IQueryable is only extended here, so filtering done by the
 * caller and this projection run together as one store query when the list is built. Any failure
 * while the query is built or run comes back through the shared Excecao helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.Common; // Para dar suporte a manipulação de exceções de banco de dados de maneira generica
using CamadaDados;
using CamadaDados.Modelos;
using System.Data.Entity;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Builds the whole projection on the caller's IQueryable, so filters already applied by
        /// the caller (order, date, company and so on) limit which items come back; an empty source
        /// gives an empty list.
        /// </summary>
        private List<SC_PedidoItemVendaProduto> preencherPedidoItemVendaProduto(IQueryable<PEDIDOITEM> listaPedidoItem)
        {
            // The query is deferred, so most database errors appear only when ToList runs below,
            // which is still inside this try.
            try
            {
                // The main address is the client's lowest IDENDERECO among addresses with
                // IDENDTIPO 1. For example, type-1 addresses 12 and 7 pick 7. Because of
                // DefaultIfEmpty, a client with no type-1 address still keeps its item row. The
                // row's address fields (bairro, cidade, UF) then come from the empty side of the
                // join. DESCEDICAODESTINOPADRAO is null when the edition has no destinations.
                // Otherwise it takes the description of the destination whose CODARQUIVO is 585.
                // Subcategory and paper are checked for null before their descriptions are read.
                var query = (
                    from ped in listaPedidoItem
                    let idEnderecoPri = ped.PEDIDO.CLIENTE.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                    from end in ped.PEDIDO.CLIENTE.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                    select new
                    {
                        // The item, its client and the main address are gathered first so the
                        // second projection can reach them without repeating the navigation paths.
                        // The main address (lowest id of type 1) is a left join (o substituto SQLite
                        // não traduz um FirstOrDefault na projeção, que vira APPLY).
                        PEDIDOITEM = ped,
                        ped.PEDIDO.CLIENTE,
                        ENDERECOPRI = end
                    }).Select(row => new SC_PedidoItemVendaProduto
                    {
                        IDCLIENTE = row.CLIENTE.IDCLIENTE,
                        IDSEGMENTO = row.CLIENTE.IDSEGMENTO,
                        NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                        NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                        IDCIDADE = row.ENDERECOPRI.IDCIDADE,
                        NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                        UF = row.ENDERECOPRI.UF,
                        IDVEN = row.PEDIDOITEM.PEDIDO.IDVEN,
                        NOMEVENDEDOR = row.PEDIDOITEM.PEDIDO.VENDEDOR.NOME,
                        NOMEEDICAO = row.PEDIDOITEM.EDICAO.DESCRICAO,
                        CODARQUIVOEDICAO = row.PEDIDOITEM.EDICAO.CODARQUIVO,
                        DESCEDICAODESTINOPADRAO = row.PEDIDOITEM.EDICAO.EDICAODESTINO.Count == 0 ? null : row.PEDIDOITEM.EDICAO.EDICAODESTINO.FirstOrDefault(dest => dest.CODARQUIVO == 585).DESCRICAO,
                        NOMEFANTASIAPRODUTO = row.PEDIDOITEM.PRODUTO.NOMEFANTASIA,
                        CODIGOPROD = row.PEDIDOITEM.PRODUTO.CODIGOPROD,
                        CODFORMAFISCAL = row.PEDIDOITEM.PRODUTO.CODFORMAFISCAL,
                        CODUND = row.PEDIDOITEM.PRODUTO.CODUND,
                        IDPAPEL = row.PEDIDOITEM.PRODUTO.IDPAPEL,
                        IDPAPELGRAMATURA = row.PEDIDOITEM.PRODUTO.IDPAPELGRAMATURA,
                        IDCLASSE = row.PEDIDOITEM.PRODUTO.IDCLASSE,
                        IDCATEGORIA = row.PEDIDOITEM.PRODUTO.IDCATEGORIA,
                        MULTIPLO = row.PEDIDOITEM.PRODUTO.MULTIPLO,
                        IDSUBCATEGORIA = row.PEDIDOITEM.PRODUTO.IDSUBCATEGORIA,
                        PESOLIQUIDO = row.PEDIDOITEM.PRODUTO.PESOLIQUIDO,
                        ALTURA = row.PEDIDOITEM.PRODUTO.ALTURA,
                        LARGURA = row.PEDIDOITEM.PRODUTO.LARGURA,
                        IDPRODINSULMO = row.PEDIDOITEM.PRODUTO.IDPRODINSULMO,
                        DESCPRODCLASSE = row.PEDIDOITEM.PRODUTO.PRODCLASSE.DESCRICAO,
                        ISBALCAO = row.PEDIDOITEM.PRODUTO.PRODCLASSE.ISBALCAO,
                        ISREVENDA = (bool?)row.PEDIDOITEM.PRODUTO.PRODCLASSE.ISREVENDA,
                        DESCSUBCATEGORIA = row.PEDIDOITEM.PRODUTO.PRODSUBCATEGORIA == null ? null : row.PEDIDOITEM.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                        DESCPAPEL = row.PEDIDOITEM.PRODUTO.PRODPAPEL == null ? null : row.PEDIDOITEM.PRODUTO.PRODPAPEL.DESCRICAO,
                        IDEMP = row.PEDIDOITEM.IDEMP,
                        IDPED = row.PEDIDOITEM.IDPED,
                        IDSEQITEM = row.PEDIDOITEM.IDSEQITEM,
                        IDPROD = row.PEDIDOITEM.IDPROD,
                        IDEDICAO = row.PEDIDOITEM.IDEDICAO,
                        VOLUME = row.PEDIDOITEM.VOLUME,
                        PRECOUNITARIOINICIAL = row.PEDIDOITEM.PRECOUNITARIOINICIAL,
                        PRECOUNITARIO = row.PEDIDOITEM.PRECOUNITARIO,
                        QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                        QUANTPRODUZIDA = row.PEDIDOITEM.QUANTPRODUZIDA,
                        QUANTIDADEAFATURAR = row.PEDIDOITEM.QUANTIDADEAFATURAR,
                        CODSTATUSPROD = row.PEDIDOITEM.CODSTATUSPROD,
                        VALORDESCONTO = row.PEDIDOITEM.VALORDESCONTO,
                        VALORFRETE = row.PEDIDOITEM.VALORFRETE,
                        VALORCLICHE = row.PEDIDOITEM.VALORCLICHE,
                        VALORIPI = row.PEDIDOITEM.VALORIPI,
                        VALORICMSST = row.PEDIDOITEM.VALORICMSST,
                        VALORBRUTO = row.PEDIDOITEM.VALORBRUTO,
                        VALORFINANCEIRO = row.PEDIDOITEM.VALORFINANCEIRO,
                        VALORLIQUIDO = row.PEDIDOITEM.VALORLIQUIDO,
                    }
                );

                // Runs the composed query against the store and builds all rows in memory at once.
                return query.ToList();
            }
            catch (Exception ex)
            {
                // The original exception is not rethrown as is. The exception returned by
                // Excecao.lancarExcecaoInnerException is thrown in its place, so callers see what
                // that helper builds.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
