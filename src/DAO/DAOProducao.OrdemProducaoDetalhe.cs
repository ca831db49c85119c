/*
 * Builds a flat list of production-order detail records from a caller-supplied query of orders.
 * Product and client rows are attached through left joins. Names and descriptions come from
 * related entities: productive line, operator, coordinator, edition, cliché-separation status and
 * order status. Filters or ordering already on the input query are composed into the same query,
 * which runs once when ToList materializes it. Any failure is rethrown as the exception produced
 * by Excecao.lancarExcecaoInnerException.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        /// <summary>
        /// The input is not enumerated until ToList. The joins read sets from
        /// ConexaoEntity.uNIPRODEntities, so the input and those sets are combined into one query
        /// expression and executed together. The method returns one record per order row that the
        /// input query yields, so an empty input gives an empty list.
        /// </summary>
        private List<SC_OrdemProducaoDetalhe> preencherOrdemProducaoDetalhe(IQueryable<ORDEMPRODUCAO> listaOrdemProducao)
        {
            // Query composition only builds an expression tree. Translation and database errors
            // therefore surface at the ToList call inside this block, and the catch below handles
            // them.
            try
            {
                // Product, edition and client are joined by left joins inside the query (the
                // SQLite stand-in does not translate a FirstOrDefault subquery, which becomes an
                // APPLY). An order whose key has no matching row still yields a record, with
                // that entity's fields coming back empty instead of the order being dropped.
                return (from row in listaOrdemProducao
                        join prod in ConexaoEntity.uNIPRODEntities.PRODUTOes on row.IDPROD equals (int?)prod.IDPROD into produtos
                        from prod in produtos.DefaultIfEmpty()
                        join cliente in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals (int?)cliente.IDCLIENTE into clientes
                        from cliente in clientes.DefaultIfEmpty()
                        let record = new
                        {
                            ORDEMPRODUCAO = row,
                            PRODUTO = prod,
                            EDICAO = row.EDICAO,
                            CLIENTE = cliente
                        }
                        select new SC_OrdemProducaoDetalhe()
                        {
                            // These navigation reads are part of the query expression, so they are
                            // translated by the query provider and not run as in-memory property
                            // access. For example, if an order's LINHAPRODUTIVA is missing, the
                            // query yields an empty NOMELINHAPRODUTIVA for that row instead of
                            // throwing during projection. The product and client fields below come
                            // from the joined entities, not from navigations on the order. The
                            // (int?) casts in the join clauses give both sides of each equals the
                            // same nullable key type, so row.IDPROD and row.IDCLIENTE can be
                            // compared with the entity keys. An order whose IDPROD is null matches
                            // no product, and every product-derived field in its record is empty.
                            NOMELINHAPRODUTIVA = record.ORDEMPRODUCAO.LINHAPRODUTIVA.NOME,
                            CODLINHAPRODUTIVA = record.ORDEMPRODUCAO.LINHAPRODUTIVA.CODLINHAPRODUTIVA,
                            NOMEOPERADOR = record.ORDEMPRODUCAO.OPERADOR.NOME,
                            NOMECOORDENADOR = record.ORDEMPRODUCAO.COORDENADOR.NOME,
                            NOMEFANTASIAINSULMO = record.PRODUTO.PRODUTOINSUMO.NOMEFANTASIA,
                            NOMECAIXAINSUMO = record.PRODUTO.PRODUTOCAIXA.NOMEFANTASIA,
                            DESCSTATUSSEPARACAOCLICHE = record.ORDEMPRODUCAO.SEPARACAOCLICHESTATUS.DESCRICAO,
                            NOMEEDICAO = record.EDICAO.DESCRICAO,
                            TINTAS = record.EDICAO.TINTAS,
                            IDARQUIVOEDICAO = record.EDICAO.CODARQUIVO,
                            NOMEFANTASIAPRODUTO = record.PRODUTO.NOMEFANTASIA,
                            IDSUBCATEGORIA = record.PRODUTO.IDSUBCATEGORIA,
                            DESCSUBCATEGORIA = record.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                            DESCUNIDADE = record.PRODUTO.PRODUND.DESCRICAO,
                            ALTURA = record.PRODUTO.ALTURA,
                            LARGURA = record.PRODUTO.LARGURA,
                            ISCALANDRADA = record.PRODUTO.ISCALANDRADA,
                            IDPRODINSUMO = record.PRODUTO.IDPRODINSULMO,
                            IDPRODCAIXA = record.PRODUTO.IDPRODCAIXA,
                            PESOPRODUTO = record.PRODUTO.PESOLIQUIDO,
                            CODUND = record.PRODUTO.CODUND,
                            CODIGOPROD = record.PRODUTO.CODIGOPROD,
                            MULTIPLO = record.PRODUTO.MULTIPLO,
                            QUANTIDADEPORVOLUME = record.PRODUTO.QUANTIDADEPORVOLUME,
                            NOMEFANTASIACLIENTE = record.CLIENTE.NOMEFANTASIA,
                            IDARQUIVOCLIENTE = record.CLIENTE.IDARQUIVO,
                            IDORDEM = record.ORDEMPRODUCAO.IDORDEM,
                            IDCLIENTE = record.ORDEMPRODUCAO.IDCLIENTE,
                            IDPROD = record.ORDEMPRODUCAO.IDPROD,
                            IDEDICAO = record.ORDEMPRODUCAO.IDEDICAO,
                            IDLINHAPRODUTIVA = record.ORDEMPRODUCAO.IDLINHAPRODUTIVA,
                            NUMEROORDEM = record.ORDEMPRODUCAO.NUMEROORDEM,
                            DATACRIACAO = record.ORDEMPRODUCAO.DATACRIACAO,
                            DATALIMITEBAIXA = record.ORDEMPRODUCAO.DATALIMITEBAIXA,
                            DATAINICIOPROD = record.ORDEMPRODUCAO.DATAINICIOPROD,
                            DATAFIMPROD = record.ORDEMPRODUCAO.DATAFIMPROD,
                            TEMPOPREVISTO = record.ORDEMPRODUCAO.TEMPOPREVISTO,
                            TEMPOGASTO = record.ORDEMPRODUCAO.TEMPOGASTO,
                            QUANTIDADEAPRODUZIR = record.ORDEMPRODUCAO.QUANTIDADEAPRODUZIR,
                            QUANTIDADEPROD = record.ORDEMPRODUCAO.QUANTIDADEPROD,
                            VOLUMES = record.ORDEMPRODUCAO.VOLUMES,
                            PESODESPERDICIO = record.ORDEMPRODUCAO.PESODESPERDICIO,
                            NUMEROSPEDIDOS = record.ORDEMPRODUCAO.NUMEROSPEDIDOS,
                            IDINSUMOPAPEL = record.ORDEMPRODUCAO.IDINSUMOPAPEL,
                            IDOPERADOR = record.ORDEMPRODUCAO.IDOPERADOR,
                            IDOPERADORCOORD = record.ORDEMPRODUCAO.IDOPERADORCOORD,
                            PRECOUNIMEDIO = record.ORDEMPRODUCAO.PRECOUNIMEDIO,
                            OBSERVACAO = record.ORDEMPRODUCAO.OBSERVACAO,
                            CODUSUARIOCRIACAO = record.ORDEMPRODUCAO.CODUSUARIOCRIACAO,
                            CODUSUARIOBAIXA = record.ORDEMPRODUCAO.CODUSUARIOBAIXA,
                            IDSTATUSORDEM = record.ORDEMPRODUCAO.IDSTATUSORDEM,
                            IDSTATUSSEPCLICHE = record.ORDEMPRODUCAO.IDSTATUSSEPCLICHE,
                            TEMPOPREVISTOTOTAL = record.ORDEMPRODUCAO.TEMPOPREVISTOTOTAL,
                            DATARECEBIMENTOCYREL = record.ORDEMPRODUCAO.DATARECEBIMENTOCYREL,
                            DESCSTATUSORDEM = record.ORDEMPRODUCAO.ORDEMPRODSTATUS.DESCRICAO,
                        }).ToList();
            }
            catch (Exception ex)
            {
                // On failure the caller receives the exception object returned by
                // Excecao.lancarExcecaoInnerException, which is built from ex. No partial list is
                // ever returned.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
