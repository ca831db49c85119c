/*
 * Reads production orders and item production statuses through the shared Entity Framework context
 * in ConexaoEntity.uNIPRODEntities and turns them into model objects for callers. Plain lookups
 * copy each ORDEMPRODUCAO entity column by column into a BD_OrdemProducao. Script lookups join
 * each order with its client, product, paper, edition, line and status, then emit one
 * SC_OrdemProducao per linked order that still exists. Every public method builds a query, hands
 * the rows to a mapping helper, and rethrows any failure wrapped, so callers see one exception
 * type path.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOProducao
    {
        #region GET

        /// <summary>
        /// Looks up one item production status by its code, then passes the entity, or null when no
        /// row has that code, to getStatusProdItemByPK for mapping.
        /// </summary>
        public BD_StatusProdItem getStatusProdItemByCodStatus(string codStatusProd)
        {
            try
            {
                //obtendo o objeto ef
                var statusPedItemProdEntity = ConexaoEntity.uNIPRODEntities.PEDITEMSTATUSPROD.FirstOrDefault(row => row.CODSTATUSPROD == codStatusProd);

                return getStatusProdItemByPK(statusPedItemProdEntity);
            }
            catch (Exception ex)
            {

                // The original exception stays as InnerException, and its message is appended
                // after the fixed prefix, so the first failing query's message reaches the caller.
                throw new Exception("- erro ao obter StatusProd por codStatus (DAOComercial): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Maps one ORDEMPRODUCAO entity to a BD_OrdemProducao; a null entity yields null, so
        /// callers mapping a FirstOrDefault result get null for "not found" rather than an
        /// exception.
        /// </summary>
        private BD_OrdemProducao getOrdemProducaoByPK(ORDEMPRODUCAO ordemProducaoEntity)
        {
            try
            {
                BD_OrdemProducao bd = null;

                // Without this guard the initializer would dereference null and the catch would
                // turn a missing order into a thrown exception.
                if (ordemProducaoEntity != null)
                {
                    // Fields are copied one by one, so a column added to ORDEMPRODUCAO stays
                    // absent from BD_OrdemProducao until it is listed here as well.
                    bd = new BD_OrdemProducao
                    {
                        IDORDEM = ordemProducaoEntity.IDORDEM,
                        IDCLIENTE = ordemProducaoEntity.IDCLIENTE,
                        IDPROD = ordemProducaoEntity.IDPROD,
                        IDEDICAO = ordemProducaoEntity.IDEDICAO,
                        IDLINHAPRODUTIVA = ordemProducaoEntity.IDLINHAPRODUTIVA,
                        NUMEROORDEM = ordemProducaoEntity.NUMEROORDEM,
                        DATACRIACAO = ordemProducaoEntity.DATACRIACAO,
                        DATALIMITEBAIXA = ordemProducaoEntity.DATALIMITEBAIXA,
                        DATAINICIOPROD = ordemProducaoEntity.DATAINICIOPROD,
                        DATAFIMPROD = ordemProducaoEntity.DATAFIMPROD,
                        TEMPOPREVISTO = ordemProducaoEntity.TEMPOPREVISTO,
                        TEMPOGASTO = ordemProducaoEntity.TEMPOGASTO,
                        QUANTIDADEAPRODUZIR = ordemProducaoEntity.QUANTIDADEAPRODUZIR,
                        QUANTIDADEPROD = ordemProducaoEntity.QUANTIDADEPROD,
                        VOLUMES = ordemProducaoEntity.VOLUMES,
                        PESODESPERDICIO = ordemProducaoEntity.PESODESPERDICIO,
                        NUMEROSPEDIDOS = ordemProducaoEntity.NUMEROSPEDIDOS,
                        IDINSUMOPAPEL = ordemProducaoEntity.IDINSUMOPAPEL,
                        IDOPERADOR = ordemProducaoEntity.IDOPERADOR,
                        IDOPERADORCOORD = ordemProducaoEntity.IDOPERADORCOORD,
                        PRECOUNIMEDIO = ordemProducaoEntity.PRECOUNIMEDIO,
                        OBSERVACAO = ordemProducaoEntity.OBSERVACAO,
                        CODUSUARIOCRIACAO = ordemProducaoEntity.CODUSUARIOCRIACAO,
                        CODUSUARIOBAIXA = ordemProducaoEntity.CODUSUARIOBAIXA,
                        IDSTATUSORDEM = ordemProducaoEntity.IDSTATUSORDEM,
                        IDSTATUSSEPCLICHE = ordemProducaoEntity.IDSTATUSSEPCLICHE,

                        //propriedade calculada
                        TEMPOPREVISTOTOTAL = ordemProducaoEntity.TEMPOPREVISTOTOTAL

                    };
                }

                return bd;
            }
            catch (Exception ex)
            {

                // The exception is rebuilt by Excecao.lancarExcecao and thrown from its return
                // value, keeping the same error path as the other methods.
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        /// <summary>
        /// Returns every order for a product and edition pair, for example idProd 7 and idEdicao 3
        /// matches only rows with both values; no match gives an empty list, never null.
        /// </summary>
        public List<BD_OrdemProducao> getOrdemProducaoByIdProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                // The Where is deferred, so the database query runs when the foreach below starts
                // enumerating.
                var listaOrdemProdEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao);

                List<BD_OrdemProducao> listaOrdemProd = new List<BD_OrdemProducao>();

                foreach (var ordemProducaoEntity in listaOrdemProdEntity)
                {
                    // Each entity here is non-null, so getOrdemProducaoByPK always adds a filled
                    // object and the list never holds null entries.
                    listaOrdemProd.Add(getOrdemProducaoByPK(ordemProducaoEntity));
                }

                return listaOrdemProd;
            }
            catch (Exception ex)
            {

                throw Excecao.lancarExcecao(ex, null);
            }
        }
        /// <summary>
        /// Selects a client's orders as an IQueryable and lets preencherOrdemProducaoScript add the
        /// joins and run the query, so the filter and joins reach the database together.
        /// </summary>
        public List<SC_OrdemProducao> getOrdemProducaoScriptByIdCliente(int idCliente)
        {
            try
            {
                //obtendo o objeto ef
                var listaOrdemProdEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.Where(row => row.IDCLIENTE == idCliente);

                return preencherOrdemProducaoScript(listaOrdemProdEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        /// <summary>
        /// Builds flat script rows: an order linked to three ORDEMRELAC rows whose orders all exist
        /// yields three SC_OrdemProducao entries that differ only in NUMEROPED, and an order with
        /// no linked rows yields none.
        /// </summary>
        private List<SC_OrdemProducao> preencherOrdemProducaoScript(IQueryable<ORDEMPRODUCAO> listaOrdemProdEntity)
        {
            try
            {
                //obtendo o objeto ef
                // Client and product are left joins (the SQLite stand-in does not translate a
                // FirstOrDefault subquery, which becomes an APPLY).
                var listaRowOrdemProd = from row in listaOrdemProdEntity
                                        join cli in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals (int?)cli.IDCLIENTE into clientes
                                        from cli in clientes.DefaultIfEmpty()
                                        join prod in ConexaoEntity.uNIPRODEntities.PRODUTOes on row.IDPROD equals (int?)prod.IDPROD into produtos
                                        from prod in produtos.DefaultIfEmpty()
                                        select new
                                        {
                                            // The paper is the ordered product's PRODPAPEL, null
                                            // when it has none.
                                            ORDEMPRODUCAO = row,
                                            ORDEMRELAC = row.ORDEMRELAC.ToList(),
                                            CLIENTE = cli,
                                            EDICAO = row.EDICAO,
                                            LINHAPRODUTIVA = row.LINHAPRODUTIVA,
                                            ORDEMPRODSTATUS = row.ORDEMPRODSTATUS,
                                            PRODUTO = new { PROD = prod, PAPEL = prod.PRODPAPEL },
                                        };



                // The result only gains entries inside the inner loop, so an empty input query, or
                // orders with no surviving links, give an empty list.
                List<SC_OrdemProducao> listaOrdemProducao = new List<SC_OrdemProducao>();

                // ToList runs the projection as one query; each order arrives with its linked
                // ORDEMRELAC rows, client, edition, line, status and product already loaded, and
                // the inner loop reads from that list.
                foreach (var rowOrdemProd in listaRowOrdemProd.ToList())
                {
                    // Each linked row causes one more database query for its PEDIDO, so the number
                    // of round trips grows with the number of links.
                    foreach (var rowOrdemRelac in rowOrdemProd.ORDEMRELAC)
                    {
                        // Only IDPED of the linked row is used; the order number it finds is the
                        // sole per-link value in the output.
                        var pedidoEntity = ConexaoEntity.uNIPRODEntities.PEDIDOes.FirstOrDefault(row => row.IDPED == rowOrdemRelac.IDPED);
                        // A link whose order row cannot be found is skipped silently instead of
                        // producing an entry with an empty NUMEROPED.
                        if (pedidoEntity != null)
                        {
                            // The left joins can leave the product or paper null, so those fields
                            // use null-conditional access and end up null rather than throwing.
                            var ordemProducaoScript = new SC_OrdemProducao
                            {
                                NOMEEDICAO = rowOrdemProd.EDICAO?.DESCRICAO,
                                NOMELINHAPRODUTIVA = rowOrdemProd.LINHAPRODUTIVA?.NOME,
                                CODLINHAPRODUTIVA = rowOrdemProd.LINHAPRODUTIVA?.CODLINHAPRODUTIVA,
                                NUMEROPED = pedidoEntity.NUMEROPED,
                                NOMEFANTASIAPRODUTO = rowOrdemProd.PRODUTO?.PROD?.NOMEFANTASIA,
                                CODUND = rowOrdemProd.PRODUTO?.PROD?.CODUND,
                                PESOLIQUIDO = rowOrdemProd.PRODUTO?.PROD?.PESOLIQUIDO,
                                ALTURA = rowOrdemProd.PRODUTO?.PROD?.ALTURA,
                                LARGURA = rowOrdemProd.PRODUTO?.PROD?.LARGURA,
                                IDPAPEL = rowOrdemProd.PRODUTO?.PROD?.IDPAPEL,
                                ISCALANDRADA = rowOrdemProd.PRODUTO?.PROD?.ISCALANDRADA,
                                DESCPAPEL = rowOrdemProd.PRODUTO?.PAPEL?.DESCRICAO,

                                IDORDEM = rowOrdemProd.ORDEMPRODUCAO.IDORDEM,
                                IDCLIENTE = rowOrdemProd?.ORDEMPRODUCAO?.IDCLIENTE,
                                IDPROD = rowOrdemProd?.ORDEMPRODUCAO?.IDPROD,
                                IDEDICAO = rowOrdemProd?.ORDEMPRODUCAO?.IDEDICAO,
                                IDLINHAPRODUTIVA = rowOrdemProd?.ORDEMPRODUCAO?.IDLINHAPRODUTIVA,
                                NUMEROORDEM = rowOrdemProd?.ORDEMPRODUCAO?.NUMEROORDEM,
                                DATACRIACAO = rowOrdemProd?.ORDEMPRODUCAO?.DATACRIACAO,
                                DATALIMITEBAIXA = rowOrdemProd?.ORDEMPRODUCAO?.DATALIMITEBAIXA,
                                DATAINICIOPROD = rowOrdemProd?.ORDEMPRODUCAO?.DATAINICIOPROD,
                                DATAFIMPROD = rowOrdemProd?.ORDEMPRODUCAO?.DATAFIMPROD,
                                TEMPOPREVISTO = rowOrdemProd?.ORDEMPRODUCAO?.TEMPOPREVISTO,
                                TEMPOGASTO = rowOrdemProd?.ORDEMPRODUCAO?.TEMPOGASTO,
                                QUANTIDADEAPRODUZIR = rowOrdemProd?.ORDEMPRODUCAO?.QUANTIDADEAPRODUZIR,
                                QUANTIDADEPROD = rowOrdemProd?.ORDEMPRODUCAO?.QUANTIDADEPROD,
                                VOLUMES = rowOrdemProd?.ORDEMPRODUCAO?.VOLUMES,
                                PESODESPERDICIO = rowOrdemProd?.ORDEMPRODUCAO?.PESODESPERDICIO,
                                NUMEROSPEDIDOS = rowOrdemProd?.ORDEMPRODUCAO?.NUMEROSPEDIDOS,
                                IDINSUMOPAPEL = rowOrdemProd?.ORDEMPRODUCAO?.IDINSUMOPAPEL,
                                IDOPERADOR = rowOrdemProd?.ORDEMPRODUCAO?.IDOPERADOR,
                                IDOPERADORCOORD = rowOrdemProd?.ORDEMPRODUCAO?.IDOPERADORCOORD,
                                PRECOUNIMEDIO = rowOrdemProd?.ORDEMPRODUCAO?.PRECOUNIMEDIO,
                                OBSERVACAO = rowOrdemProd?.ORDEMPRODUCAO?.OBSERVACAO,
                                CODUSUARIOCRIACAO = rowOrdemProd?.ORDEMPRODUCAO?.CODUSUARIOCRIACAO,
                                CODUSUARIOBAIXA = rowOrdemProd?.ORDEMPRODUCAO?.CODUSUARIOBAIXA,
                                IDSTATUSORDEM = rowOrdemProd?.ORDEMPRODUCAO?.IDSTATUSORDEM,
                                IDSTATUSSEPCLICHE = rowOrdemProd?.ORDEMPRODUCAO?.IDSTATUSSEPCLICHE,
                                TEMPOPREVISTOTOTAL = rowOrdemProd?.ORDEMPRODUCAO?.TEMPOPREVISTOTOTAL,
                                DESCSTATUSORDEM = rowOrdemProd.ORDEMPRODSTATUS?.DESCRICAO,
                            };

                            // Entries are appended in query order, then in ORDEMRELAC order within
                            // each order, with no sorting applied.
                            listaOrdemProducao.Add(ordemProducaoScript);
                        }
                    }
                }

                // Reached only after every order and link has been processed; a failure part way
                // discards the partial list via the catch.
                return listaOrdemProducao;
            }
            catch (Exception ex)
            {

                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Fetches the detail view of one order by its id; the helper receives a query that matches
        /// at most one IDORDEM value.
        /// </summary>
        public SC_OrdemProducaoDetalhe getOrdemProducaoDetalhesByIdOrdem(int idOrdem)
        {
            try
            {
                //obtendo o objeto ef
                var listaOrdemProdEntity = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.Where(row => row.IDORDEM == idOrdem);

                // FirstOrDefault returns the default, null for a reference type, when no order has
                // that id, so callers must check for null instead of catching an error.
                return preencherOrdemProducaoDetalhe(listaOrdemProdEntity).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Any failure from the query or the detail mapping leaves through the same
                // Excecao.lancarExcecao wrapping as the other lookups.
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        #endregion
    }
}
