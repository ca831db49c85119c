/*
 * Builds stock-check rows (SC_EstoqueConferencia) for one stock location, either from
 * client-product-edition links or from bare products. Each row carries product, class, paper and
 * edition details, and both balances start at zero. The client variant also looks up the client's
 * trade name. Each method runs its query with ToList inside a try, so translation and database
 * errors are caught there and rethrown through Excecao.lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using CamadaDados.Modelos;
using System.Data.Entity.Infrastructure;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        /// <summary>
        /// The location ID is only copied onto every row, not used as a filter. The client join
        /// compares row.IDCLIENTE with the client's numeric ID as text, so a value written
        /// differently, such as "007" against 7, finds no client and leaves the name null.
        /// </summary>
        private List<SC_EstoqueConferencia> preencherEstoqueConferenciaByClienteProdutoEdicao(IQueryable<CLIENTEPRODEDICAO> listaEntity, Int32 idLocalEstoque)
        {
            try
            {
                // Both queries stay deferred IQueryables, so the client lookup (a left join: the
                // SQLite stand-in does not translate a FirstOrDefault subquery) is translated into
                // the same database query rather than run once per row.
                var result = from row in listaEntity
                             join cliente in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals cliente.IDCLIENTE.ToString() into clientes
                             from cliente in clientes.DefaultIfEmpty()
                             select new
                             {
                                 // Carrying the whole link row and client forward lets the next
                                 // query navigate EDICAO, PRODUTO, PRODCLASSE and PRODPAPEL from
                                 // it.
                                 CLIENTEPRODEDICAO = row,
                                 CLIENTE = cliente
                             };

                var sc_estoque = from row in result
                                 select new SC_EstoqueConferencia
                                 {
                                     // For links with no matching client, row.CLIENTE is null. The
                                     // projection runs as SQL, so this yields a null name instead
                                     // of a NullReferenceException.
                                     NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                                     IDEDICAO = row.CLIENTEPRODEDICAO.EDICAO.IDEDICAO,
                                     IDARQUIVOEDICAO = row.CLIENTEPRODEDICAO.EDICAO.CODARQUIVO,
                                     NOMEEDICAO = row.CLIENTEPRODEDICAO.EDICAO.DESCRICAO,
                                     IDPROD = row.CLIENTEPRODEDICAO.PRODUTO.IDPROD,
                                     NOMEFANTASIAPRODUTO = row.CLIENTEPRODEDICAO.PRODUTO.NOMEFANTASIA,
                                     MULTIPLO = row.CLIENTEPRODEDICAO.PRODUTO.MULTIPLO,
                                     IDCLASSE = row.CLIENTEPRODEDICAO.PRODUTO.IDCLASSE,
                                     PRODCLASSEDESC = row.CLIENTEPRODEDICAO.PRODUTO.PRODCLASSE.DESCRICAO,
                                     IDSUBCATEGORIA = row.CLIENTEPRODEDICAO.PRODUTO.IDSUBCATEGORIA,
                                     CODIGOPROD = row.CLIENTEPRODEDICAO.PRODUTO.CODIGOPROD,
                                     PRODPAPELGRAMATURADESC = row.CLIENTEPRODEDICAO.PRODUTO.PRODPAPEL.DESCRICAO,
                                     SALDO = (decimal)0,
                                     SALDOAPURADO = (decimal)0,
                                     IDLOCALESTOQUE = idLocalEstoque,
                                     QUANTREQUISICAOPENDENTE = null
                                 };

                // The query is built and executed here, so most failures arise on this line,
                // inside the try.
                return sc_estoque.ToList();
            }
            catch (Exception e)
            {
                // Every exception is passed to Excecao.lancarExcecaoInnerException with a null
                // second argument, and whatever it returns is thrown.
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Product-only variant: it produces one row per product in the query with no client or
        /// edition data, tagged with the given location.
        /// </summary>
        private List<SC_EstoqueConferencia> preencherEstoqueConferenciaByProduto(IQueryable<PRODUTO> listaEntity, Int32 idLocalEstoque)
        {
            try
            {
                var sc_estoque = from row in listaEntity
                                 select new SC_EstoqueConferencia
                                 {
                                     // An IDEDICAO of -1 and null client and edition texts mark
                                     // these rows as not tied to any edition.
                                     NOMEFANTASIACLIENTE = null,
                                     IDEDICAO = -1,
                                     IDARQUIVOEDICAO = null,
                                     NOMEEDICAO = null,
                                     IDPROD = row.IDPROD,
                                     NOMEFANTASIAPRODUTO = row.NOMEFANTASIA,
                                     MULTIPLO = row.MULTIPLO,
                                     IDCLASSE = row.IDCLASSE,
                                     PRODCLASSEDESC = row.PRODCLASSE.DESCRICAO,
                                     IDSUBCATEGORIA = row.IDSUBCATEGORIA,
                                     CODIGOPROD = row.CODIGOPROD,
                                     PRODPAPELGRAMATURADESC = row.PRODPAPEL.DESCRICAO,
                                     SALDO = (decimal)0,
                                     SALDOAPURADO = (decimal)0,
                                     IDLOCALESTOQUE = idLocalEstoque,
                                     QUANTREQUISICAOPENDENTE = null
                                 };
                // Runs the query against the database and returns the materialized list.
                return sc_estoque.ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
    }
}
