/*
 * Reads, inserts and updates the items of a nota de compra (NOTACOMPRAITEM) for the partial
 * DAOCompra class. Read methods build an IQueryable filter and pass it to one of three private
 * fillers. Each filler projects the row, with fields of its note, product, simple product or
 * natureza financeira, into a flat SC_ model and runs the query with ToList. Most reads use the
 * shared ConexaoEntity.uNIPRODEntities; the single-item lookup and the ICMS ST query use a context
 * from criarInstanciaUNIPRODEntities. Inserts add to uNIPRODEntitiesModificacao and save it, and
 * updates find the row through uNIPRODEntities before calling SaveChanges on
 * uNIPRODEntitiesModificacao. Each method catches any exception and throws what an Excecao helper
 * returns.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOCompra
    {
        //script para preencher a lista NotaCompraItemScript
        List<SC_NotaCompraItem> preencherNotaCompraItemScript(IQueryable<NOTACOMPRAITEM> listaEntity)
        {
            // Besides the item's own columns and every tax base, rate, CST and value, the result
            // carries product and natureza financeira data. An item with no natureza financeira
            // gets null for DESCNATUREZAFINANCEIRA; otherwise CODIGO and DESCRICAO are joined with
            // " - ", so 12 and Frete give "12 - Frete". CODUNDPROD is trimmed here.
            try
            {
                // Select on the IQueryable is translated into one SQL query, with joins for the
                // navigation properties. ToList runs it, so the caller's filter and this
                // projection reach the database together, and only at this point.
                return listaEntity.Select(ent =>
                    new SC_NotaCompraItem
                    {
                        //variaveis
                        DESCNATUREZAFINANCEIRA = ent.NATUREZAFINANCEIRA == null ? null : ent.NATUREZAFINANCEIRA.CODIGO + " - " + ent.NATUREZAFINANCEIRA.DESCRICAO,
                        NOMEFANTASIAPRODUTO = ent.PRODUTO.NOMEFANTASIA,
                        CODIGOPROD = ent.PRODUTO.CODIGOPROD,
                        CODUNDPROD = ent.PRODUTO.CODUND.Trim(),
                        ISINVENTARIAVEL = ent.PRODUTO.ISINVENTARIAVEL,
                        CODFORMAFISCAL = ent.PRODUTO.CODFORMAFISCAL,
                        DESCFORMAFISCAL = ent.PRODUTO.PRODFORMAFISCAL.DESCRICAO,
                        NOMEPRODUTOSIMPLES = ent.PRODUTOSIMPLES.NOMEPRODUTOSIMPLES,

                        //colunas
                        IDEMP = ent.IDEMP,
                        IDNOTACOMPRA = ent.IDNOTACOMPRA,
                        IDSEQITEM = ent.IDSEQITEM,
                        IDPROD = ent.IDPROD,
                        IDPRODSIMPLES = ent.IDPRODSIMPLES,
                        IDNATFIN = ent.IDNATFIN,
                        CODPRODSEFAZ = ent.CODPRODSEFAZ,
                        NOMEPRODUTOSEFAZ = ent.NOMEPRODUTOSEFAZ,
                        CFOP = ent.CFOP,
                        NCM = ent.NCM,
                        PRECOUNITARIOSEFAZ = ent.PRECOUNITARIOSEFAZ,
                        PRECOUNITARIOCONVERTIDA = ent.PRECOUNITARIOCONVERTIDA,
                        QUANTIDADESEFAZ = ent.QUANTIDADESEFAZ,
                        QUANTIDADECONVERTIDA = ent.QUANTIDADECONVERTIDA,
                        UNIDADECOMERCIAL = ent.UNIDADECOMERCIAL,
                        MULTIPLOCONVERSAO = ent.MULTIPLOCONVERSAO,
                        VALORFRETE = ent.VALORFRETE,
                        VALORSEGURO = ent.VALORSEGURO,
                        VALORDESCONTO = ent.VALORDESCONTO,
                        VALOROUTROS = ent.VALOROUTROS,
                        VALORCTRC = ent.VALORCTRC,
                        //impostos
                        CSTPIS = ent.CSTPIS,
                        BASEPIS = ent.BASEPIS,
                        ALIQPIS = ent.ALIQPIS,
                        VALORPIS = ent.VALORPIS,
                        CSTCOFINS = ent.CSTCOFINS,
                        BASECOFINS = ent.BASECOFINS,
                        ALIQCOFINS = ent.ALIQCOFINS,
                        VALORCOFINS = ent.VALORCOFINS,
                        CSTIPI = ent.CSTIPI,
                        BASEIPI = ent.BASEIPI,
                        ALIQIPI = ent.ALIQIPI,
                        VALORIPI = ent.VALORIPI,
                        CSTICMS = ent.CSTICMS,
                        BASEICMS = ent.BASEICMS,
                        ALIQICMS = ent.ALIQICMS,
                        VALORICMS = ent.VALORICMS,
                        BASEISS = ent.BASEISS,
                        ALIQISS = ent.ALIQISS,
                        VALORISS = ent.VALORISS,
                        BASEISSRF = ent.BASEISSRF,
                        ALIQISSRF = ent.ALIQISSRF,
                        VALORISSRF = ent.VALORISSRF,

                        BASEICMSST = ent.BASEICMSST,
                        ALIQICMSST = ent.ALIQICMSST,
                        VALORICMSST = ent.VALORICMSST,
                        BASEFCP = ent.BASEFCP,
                        ALIQFCP = ent.ALIQFCP,
                        VALORFCP = ent.VALORFCP,
                        BASEFCPST = ent.BASEFCPST,
                        ALIQFCPST = ent.ALIQFCPST,
                        VALORFCPST = ent.VALORFCPST
                    }).ToList();
            }
            catch (Exception ex)
            {
                // Errors from running the query surface at ToList, not where the caller built the
                // filter, so this catch sees them first.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        //script para preencher a lista NotaCompraItemScriptPesq
        List<SC_NotaCompraItemPesq> preencherNotaCompraItemScriptPesq(IQueryable<NOTACOMPRAITEM> listaEntity)
        {
            // Adds the parent note's client, empresa, fornecedor, number, status and dates. For
            // taxes it carries only the final values, with no bases, rates or CSTs. CODUNDPROD is
            // not trimmed here, unlike the other two fillers, so a padded unit code comes back
            // exactly as stored.
            try
            {
                // The projection and filter become one SQL query, executed by ToList; an empty
                // match yields an empty list, not null.
                return listaEntity.Select(ent =>
                    new SC_NotaCompraItemPesq
                    {
                        //variaveis
                        NOMEFANTASIACLIENTE = ent.NOTACOMPRA.CLIENTE.NOMEFANTASIA,
                        NOMEEMPRESA = ent.NOTACOMPRA.EMPRESA.NOME,
                        NOMEFANTASIAPRODUTO = ent.PRODUTO.NOMEFANTASIA,
                        CODIGOPROD = ent.PRODUTO.CODIGOPROD,
                        CODUNDPROD = ent.PRODUTO.CODUND,
                        NOMEPRODUTOSIMPLES = ent.PRODUTOSIMPLES.NOMEPRODUTOSIMPLES,

                        //colunas
                        IDCLIENTE = ent.NOTACOMPRA.IDCLIENTE,
                        CNPJCPF = ent.NOTACOMPRA.CNPJCPF,
                        NOMEFORNECEDOR = ent.NOTACOMPRA.NOMEFORNECEDOR,
                        NUMERONOTA = ent.NOTACOMPRA.NUMERONOTA,
                        CODSTATUSMOV = ent.NOTACOMPRA.CODSTATUSMOV,
                        DATACRIACAO = ent.NOTACOMPRA.DATACRIACAO,
                        DATAEMISSAO = ent.NOTACOMPRA.DATAEMISSAO,
                        DATAENTREGAREAL = ent.NOTACOMPRA.DATAENTREGAREAL,

                        IDEMP = ent.IDEMP,
                        IDNOTACOMPRA = ent.IDNOTACOMPRA,
                        IDSEQITEM = ent.IDSEQITEM,
                        IDPROD = ent.IDPROD,
                        IDPRODSIMPLES = ent.IDPRODSIMPLES,
                        NOMEPRODUTOSEFAZ = ent.NOMEPRODUTOSEFAZ,
                        IDNATFIN = ent.IDNATFIN,
                        PRECOUNITARIOSEFAZ = ent.PRECOUNITARIOSEFAZ,
                        QUANTIDADESEFAZ = ent.QUANTIDADESEFAZ,
                        PRECOUNITARIOCONVERTIDA = ent.PRECOUNITARIOCONVERTIDA,
                        QUANTIDADECONVERTIDA = ent.QUANTIDADECONVERTIDA,
                        VALORFRETE = ent.VALORFRETE,
                        VALORSEGURO = ent.VALORSEGURO,
                        VALORDESCONTO = ent.VALORDESCONTO,
                        VALOROUTROS = ent.VALOROUTROS,
                        VALORCTRC = ent.VALORCTRC,
                        //impostos
                        VALORPIS = ent.VALORPIS,
                        VALORCOFINS = ent.VALORCOFINS,
                        VALORIPI = ent.VALORIPI,
                        VALORICMS = ent.VALORICMS,
                        VALORISS = ent.VALORISS,
                        VALORISSRF = ent.VALORISSRF
                    }).ToList();
            }
            catch (Exception ex)
            {
                // As in the other fillers, query execution errors are first caught here.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        //retorna o NotaCompraItemScriptPesqByProdListaIdNotaCompra
        public List<SC_NotaCompraItemPesq> getNotaCompraItemScriptPesqByProdListaIdNotaCompra(int? idProd, int? idProdSimples, List<int> listaIdNotaCompra)
        {
            // Filters by a set of notes and a product, matching either the full product or the
            // simple product id.
            try
            {
                // Contains on the id list becomes an SQL IN list, so an empty list matches
                // nothing. With both ids null the product condition is false and the result is
                // empty. With both set, an item matching either id is returned. Given idProd 7 and
                // idProdSimples null, only items with IDPROD 7 in the listed notes come back.
                var listaEntity = (from row in ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM
                                   where listaIdNotaCompra.Contains(row.IDNOTACOMPRA) &&
                                        ((idProd != null && row.IDPROD == idProd) || (idProdSimples != null && row.IDPRODSIMPLES == idProdSimples))
                                   select row);
                // The query has not run yet; it executes inside the filler, so a database error is
                // handled by the filler's catch and then again by the catch below.
                return preencherNotaCompraItemScriptPesq(listaEntity);
            }
            catch (Exception ex)
            {
                // Any exception, including one already passed through the filler's handler, is
                // thrown again through lancarExcecao.
                throw Excecao.lancarExcecao(ex);
            }
        }

        //retorna o NotaCompraItemScriptPesqByIdNotaCompraSeqItem
        public SC_NotaCompraItemPesq getNotaCompraItemScriptPesqByIdNotaCompraSeqItem(int idNotaCompra, int idSeqItem)
        {
            // Looks up one item by note id and item sequence.
            try
            {
                // This lookup reads through a newly created context, not the shared
                // uNIPRODEntities, so it does not see pending changes held by the shared instance.
                var listaEntity = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().NOTACOMPRAITEM
                                  where row.IDNOTACOMPRA == idNotaCompra &&
                                  row.IDSEQITEM == idSeqItem
                                  select row;
                // Returns the first projected match, or null when no item has this note and
                // sequence pair.
                return preencherNotaCompraItemScriptPesq(listaEntity)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Errors from the query or the filler are rethrown through lancarExcecao.
                throw Excecao.lancarExcecao(ex);
            }
        }


        //retorna o NotaCompraItemScriptCustoByPeriodoEntrega
        public List<SC_NotaCompraItemCusto> getNotaCompraItemScriptCustoByPeriodoEntrega(DateTime dataInicioEntrega, DateTime dataFimEntrega)
        {
            // Collects cost rows for inventory products delivered within a period, across all
            // categories.
            try
            {
                // Both ends of the range are inclusive and compare full date-time values, so an
                // end value at midnight leaves out deliveries later that same day. A note without
                // a delivery date never satisfies the range. Only notes whose status has
                // RELCANCELADO equal to 0 are kept. Only items whose PRODUTO has ISINVENTARIAVEL
                // true are kept, so an item with no linked PRODUTO cannot match.
                var listaEntity = from row in ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM
                                  where row.NOTACOMPRA.DATAENTREGAREAL >= dataInicioEntrega &&
                                  row.NOTACOMPRA.DATAENTREGAREAL <= dataFimEntrega &&
                                  row.NOTACOMPRA.STATUSMOV.RELCANCELADO == 0 &&
                                  row.PRODUTO.ISINVENTARIAVEL == true
                                  select row;
                // The cost filler runs the query and shapes each row into SC_NotaCompraItemCusto.
                return preencherNotaCompraItemScriptCusto(listaEntity);
            }
            catch (Exception ex)
            {
                // Failures from the filler's catch are rethrown once more through lancarExcecao.
                throw Excecao.lancarExcecao(ex);
            }
        }

        //retorna o NotaCompraItemScriptCustoByPeriodoEntregaCategoria
        public List<SC_NotaCompraItemCusto> getNotaCompraItemScriptCustoByPeriodoEntregaCategoria(DateTime dataInicioEntrega, DateTime dataFimEntrega, int idCategoria)
        {
            // Same period, status and inventory filters as the period-only method, plus an
            // optional category.
            try
            {
                // An idCategoria of zero or below turns the category test off: 0 returns every
                // category, while 5 keeps only products with IDCATEGORIA 5.
                var listaEntity = from row in ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM
                                  where row.NOTACOMPRA.DATAENTREGAREAL >= dataInicioEntrega &&
                                  row.NOTACOMPRA.DATAENTREGAREAL <= dataFimEntrega &&
                                  row.NOTACOMPRA.STATUSMOV.RELCANCELADO == 0 &&
                                  row.PRODUTO.ISINVENTARIAVEL == true &&
                                  (idCategoria <= 0 || row.PRODUTO.IDCATEGORIA == idCategoria)
                                  select row;
                // Execution happens in the cost filler, as in the other cost queries.
                return preencherNotaCompraItemScriptCusto(listaEntity);
            }
            catch (Exception ex)
            {
                // Errors are rethrown through lancarExcecao after the filler's own handling.
                throw Excecao.lancarExcecao(ex);
            }
        }

        //retorna o NotaCompraItemScriptCustoByPeriodoCategoriaGramatura
        public List<SC_NotaCompraItemCusto> getNotaCompraItemScriptCustoByPeriodoCategoriaGramatura(DateTime dataInicioEntrega, DateTime dataFimEntrega, int idCategoria, int idPapelGramatura)
        {
            // Extends the category query with an optional paper gramatura filter.
            try
            {
                // Each optional filter is disabled independently by a value of zero or below, and
                // active filters combine with AND. Passing category 5 and gramatura 0 keeps
                // category 5 at any gramatura; passing 0 and 3 keeps gramatura 3 in any category.
                var listaEntity = from row in ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM
                                  where row.NOTACOMPRA.DATAENTREGAREAL >= dataInicioEntrega &&
                                  row.NOTACOMPRA.DATAENTREGAREAL <= dataFimEntrega &&
                                  row.NOTACOMPRA.STATUSMOV.RELCANCELADO == 0 &&
                                  row.PRODUTO.ISINVENTARIAVEL == true &&
                                  (idCategoria <= 0 || row.PRODUTO.IDCATEGORIA == idCategoria) &&
                                  (idPapelGramatura <= 0 || row.PRODUTO.IDPAPELGRAMATURA == idPapelGramatura)
                                  select row;
                // The cost filler executes the query and builds the result list.
                return preencherNotaCompraItemScriptCusto(listaEntity);
            }
            catch (Exception ex)
            {
                // Errors are rethrown through lancarExcecao.
                throw Excecao.lancarExcecao(ex);
            }
        }

        //script para preencher a lista NotaCompraItemScriptCusto
        List<SC_NotaCompraItemCusto> preencherNotaCompraItemScriptCusto(IQueryable<NOTACOMPRAITEM> listaEntity)
        {
            // Shared by the three cost queries. It carries note header data and item values, and
            // of the taxes only the final amounts, here including VALORICMSST.
            try
            {
                // CODUNDPROD is trimmed, matching the first filler but not the Pesq one. ToList
                // runs the filtered, projected query in one round trip.
                return listaEntity.Select(ent =>
                    new SC_NotaCompraItemCusto
                    {
                        //variaveis
                        NOMEFANTASIACLIENTE = ent.NOTACOMPRA.CLIENTE.NOMEFANTASIA,
                        NOMEEMPRESA = ent.NOTACOMPRA.EMPRESA.NOME,
                        NOMEFANTASIAPRODUTO = ent.PRODUTO.NOMEFANTASIA,
                        CODIGOPROD = ent.PRODUTO.CODIGOPROD,
                        CODUNDPROD = ent.PRODUTO.CODUND.Trim(),
                        NOMEPRODUTOSIMPLES = ent.PRODUTOSIMPLES.NOMEPRODUTOSIMPLES,

                        //colunas
                        IDCLIENTE = ent.NOTACOMPRA.IDCLIENTE,
                        CNPJCPF = ent.NOTACOMPRA.CNPJCPF,
                        NOMEFORNECEDOR = ent.NOTACOMPRA.NOMEFORNECEDOR,
                        NUMERONOTA = ent.NOTACOMPRA.NUMERONOTA,
                        DATACRIACAO = ent.NOTACOMPRA.DATACRIACAO,
                        DATAEMISSAO = ent.NOTACOMPRA.DATAEMISSAO,
                        DATAENTREGAREAL = ent.NOTACOMPRA.DATAENTREGAREAL,
                        IDEMP = ent.IDEMP,
                        IDNOTACOMPRA = ent.IDNOTACOMPRA,
                        IDSEQITEM = ent.IDSEQITEM,
                        IDPROD = ent.IDPROD,
                        IDPRODSIMPLES = ent.IDPRODSIMPLES,
                        NOMEPRODUTOSEFAZ = ent.NOMEPRODUTOSEFAZ,
                        PRECOUNITARIOSEFAZ = ent.PRECOUNITARIOSEFAZ,
                        QUANTIDADESEFAZ = ent.QUANTIDADESEFAZ,
                        PRECOUNITARIOCONVERTIDA = ent.PRECOUNITARIOCONVERTIDA,
                        QUANTIDADECONVERTIDA = ent.QUANTIDADECONVERTIDA,
                        VALORFRETE = ent.VALORFRETE,
                        VALORSEGURO = ent.VALORSEGURO,
                        VALORDESCONTO = ent.VALORDESCONTO,
                        VALOROUTROS = ent.VALOROUTROS,
                        VALORCTRC = ent.VALORCTRC,
                        //impostos
                        VALORPIS = ent.VALORPIS,
                        VALORCOFINS = ent.VALORCOFINS,
                        VALORIPI = ent.VALORIPI,
                        VALORICMS = ent.VALORICMS,
                        VALORICMSST = ent.VALORICMSST,
                        VALORISS = ent.VALORISS,
                        VALORISSRF = ent.VALORISSRF
                    }).ToList();
            }
            catch (Exception ex)
            {
                // Database errors from the cost queries first pass through this handler.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        //retorna o NotaCompraItemScriptICMSSTByIdProd_ModuloCompras
        public List<SC_NotaCompraItemICMSST> getNotaCompraItemScriptICMSSTByIdProd_ModuloCompras(int idProd, int idProdInsumo)
        {
            // Returns the ICMS ST data for every non-cancelled item whose product is either of the
            // two ids, with no date or inventory filter.
            try
            {
                // Uses a new context from criarInstanciaUNIPRODEntities, and projects directly
                // inside the query instead of going through a filler. Matching is an OR, so
                // passing the same id twice gives the same rows as passing it once.
                var listaNotaCompraItemScriptICMSST = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().NOTACOMPRAITEM
                                                       where row.NOTACOMPRA.STATUSMOV.RELCANCELADO == 0 &&
                                                       (row.IDPROD == idProd || row.IDPROD == idProdInsumo)
                                                       select new SC_NotaCompraItemICMSST
                                                       {
                                                           // IDEMP is read from the parent note, not from the
                                                           // item row.
                                                           IDEMP = row.NOTACOMPRA.IDEMP,
                                                           NUMERONOTA = row.NOTACOMPRA.NUMERONOTA,
                                                           DATAEMISSAO = row.NOTACOMPRA.DATAEMISSAO,
                                                           IDNOTACOMPRA = row.IDNOTACOMPRA,
                                                           IDSEQITEM = row.IDSEQITEM,
                                                           IDPROD = row.IDPROD,
                                                           QUANTIDADECONVERTIDA = row.QUANTIDADECONVERTIDA,
                                                           BASEICMSST = row.BASEICMSST,
                                                           ALIQICMSST = row.ALIQICMSST,
                                                           VALORICMSST = row.VALORICMSST
                                                       }).ToList();
                // ToList has already run the query, so an empty match returns an empty list.
                return listaNotaCompraItemScriptICMSST;
            }
            catch (Exception ex)
            {
                // Errors are rethrown through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(ex);
            }

        }

        //insere o item de nota de compra
        public void insertNotaCompraItem(int idemp, int idnotacompra, int idseqitem, int? idprod, int? idNatFin, string codprodsefaz, string nomeprodutosefaz, string CFOP, string NCM, decimal precoUnitarioSefaz, decimal precoUnitarioConvertido, decimal quantidadeSefaz, decimal quantidadeConvertida, string unidadecomercial, decimal multiploConversao, decimal valorfrete, decimal valorseguro, decimal valordesconto, decimal valoroutros, int? cstpis, decimal basepis, decimal aliqpis, decimal valorpis, int? cstcofins, decimal basecofins, decimal aliqcofins, decimal valorcofins, int? cstipi, decimal baseipi, decimal aliqipi, decimal valoripi, int? csticms, decimal baseicms, decimal aliqicms, decimal valoricms, decimal baseiss, decimal aliqiss, decimal valoriss, decimal baseISSRF, decimal aliqISSRF, decimal valorISSRF)
        {
            // This overload sets no ICMS ST, FCP or FCP ST fields, and no IDPRODSIMPLES or
            // VALORCTRC. Those properties keep whatever value a new NOTACOMPRAITEM has.
            try
            {
                // The caller supplies the sequence number and every value; nothing is computed or
                // checked here.
                var insert = new NOTACOMPRAITEM
                {
                    IDEMP = idemp,
                    IDNOTACOMPRA = idnotacompra,
                    IDSEQITEM = idseqitem,
                    IDPROD = idprod,
                    IDNATFIN = idNatFin,
                    CODPRODSEFAZ = codprodsefaz,
                    NOMEPRODUTOSEFAZ = nomeprodutosefaz,
                    CFOP = CFOP,
                    NCM = NCM,
                    PRECOUNITARIOSEFAZ = precoUnitarioSefaz,
                    PRECOUNITARIOCONVERTIDA = precoUnitarioConvertido,
                    QUANTIDADESEFAZ = quantidadeSefaz,
                    QUANTIDADECONVERTIDA = quantidadeConvertida,
                    UNIDADECOMERCIAL = unidadecomercial,
                    MULTIPLOCONVERSAO = multiploConversao,
                    VALORFRETE = valorfrete,
                    VALORSEGURO = valorseguro,
                    VALORDESCONTO = valordesconto,
                    VALOROUTROS = valoroutros,
                    CSTPIS = cstpis,
                    BASEPIS = basepis,
                    ALIQPIS = aliqpis,
                    VALORPIS = valorpis,
                    CSTCOFINS = cstcofins,
                    BASECOFINS = basecofins,
                    ALIQCOFINS = aliqcofins,
                    VALORCOFINS = valorcofins,
                    CSTIPI = cstipi,
                    BASEIPI = baseipi,
                    ALIQIPI = aliqipi,
                    VALORIPI = valoripi,
                    CSTICMS = csticms,
                    BASEICMS = baseicms,
                    ALIQICMS = aliqicms,
                    VALORICMS = valoricms,
                    BASEISS = baseiss,
                    ALIQISS = aliqiss,
                    VALORISS = valoriss,
                    BASEISSRF = baseISSRF,
                    ALIQISSRF = aliqISSRF,
                    VALORISSRF = valorISSRF

                };
                // Adds to the modification context, not the shared read context.
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRAITEM.Add(insert);
                // Each call saves immediately, so inserting a note's items costs one round trip
                // per item. If SaveChanges throws, the entity stays tracked as added in that
                // context.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                // Save failures are rethrown through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        //insere o item de nota de compra
        public void insertNotaCompraItem(int idemp, int idnotacompra, int idseqitem, int? idprod, int? idNatFin, string codprodsefaz, string nomeprodutosefaz, string CFOP, string NCM, decimal precoUnitarioSefaz, decimal precoUnitarioConvertido, decimal quantidadeSefaz, decimal quantidadeConvertida, string unidadecomercial, decimal multiploConversao, decimal valorfrete, decimal valorseguro, decimal valordesconto, decimal valoroutros, int? cstpis, decimal basepis, decimal aliqpis, decimal valorpis, int? cstcofins, decimal basecofins, decimal aliqcofins, decimal valorcofins, int? cstipi, decimal baseipi, decimal aliqipi, decimal valoripi, int? csticms, decimal baseicms, decimal aliqicms, decimal valoricms, decimal baseiss, decimal aliqiss, decimal valoriss, decimal baseISSRF, decimal aliqISSRF, decimal valorISSRF, decimal baseICMSST, decimal aliqICMSST, decimal valorICMSST, decimal baseFCP, decimal aliqFCP, decimal valorFCP, decimal baseFCPST, decimal aliqFCPST, decimal valorFCPST)
        {
            // Takes the same arguments as the shorter overload plus the ICMS ST, FCP and FCP ST
            // base, rate and value. IDPRODSIMPLES and VALORCTRC are still not set.
            try
            {
                // Values are copied as given; no tax value is derived from its base and rate here.
                var insert = new NOTACOMPRAITEM
                {
                    IDEMP = idemp,
                    IDNOTACOMPRA = idnotacompra,
                    IDSEQITEM = idseqitem,
                    IDPROD = idprod,
                    IDNATFIN = idNatFin,
                    CODPRODSEFAZ = codprodsefaz,
                    NOMEPRODUTOSEFAZ = nomeprodutosefaz,
                    CFOP = CFOP,
                    NCM = NCM,
                    PRECOUNITARIOSEFAZ = precoUnitarioSefaz,
                    PRECOUNITARIOCONVERTIDA = precoUnitarioConvertido,
                    QUANTIDADESEFAZ = quantidadeSefaz,
                    QUANTIDADECONVERTIDA = quantidadeConvertida,
                    UNIDADECOMERCIAL = unidadecomercial,
                    MULTIPLOCONVERSAO = multiploConversao,
                    VALORFRETE = valorfrete,
                    VALORSEGURO = valorseguro,
                    VALORDESCONTO = valordesconto,
                    VALOROUTROS = valoroutros,
                    CSTPIS = cstpis,
                    BASEPIS = basepis,
                    ALIQPIS = aliqpis,
                    VALORPIS = valorpis,
                    CSTCOFINS = cstcofins,
                    BASECOFINS = basecofins,
                    ALIQCOFINS = aliqcofins,
                    VALORCOFINS = valorcofins,
                    CSTIPI = cstipi,
                    BASEIPI = baseipi,
                    ALIQIPI = aliqipi,
                    VALORIPI = valoripi,
                    CSTICMS = csticms,
                    BASEICMS = baseicms,
                    ALIQICMS = aliqicms,
                    VALORICMS = valoricms,
                    BASEICMSST = baseICMSST,
                    ALIQICMSST = aliqICMSST,
                    VALORICMSST = valorICMSST,
                    BASEFCP = baseFCP,
                    ALIQFCP = aliqFCP,
                    VALORFCP = valorFCP,
                    BASEFCPST = baseFCPST,
                    ALIQFCPST = aliqFCPST,
                    VALORFCPST = valorFCPST,
                    BASEISS = baseiss,
                    ALIQISS = aliqiss,
                    VALORISS = valoriss,
                    BASEISSRF = baseISSRF,
                    ALIQISSRF = aliqISSRF,
                    VALORISSRF = valorISSRF
                };
                // The new row goes into the modification context.
                ConexaoEntity.uNIPRODEntitiesModificacao.NOTACOMPRAITEM.Add(insert);
                // Saves right away, one round trip per inserted item.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                // Errors are rethrown through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        //atualiza a conversão no item de nota de compra
        public void updateNotaCompraItemConversaoByNotaSeqItem(int idNotaCompra, int idSeqItem, int idNatFin, int? idProd, int? idProdSimples, decimal multiploConversao, decimal quantidadeConvertida, decimal precoUnitarioConvertida)
        {
            // Sets the natureza financeira, product links and unit conversion of one item, found
            // by note id and sequence.
            try
            {
                // FirstOrDefault runs the lookup at once against the shared read context.
                var update = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.
                    Where(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQITEM == idSeqItem).FirstOrDefault();
                // When no item has this note and sequence pair, nothing is changed or saved and no
                // exception is raised.
                if (update != null)
                {
                    // idNatFin is a non-nullable int, so this method cannot clear the natureza
                    // financeira.
                    update.IDNATFIN = idNatFin;
                    // IDPROD and IDPRODSIMPLES are both overwritten, so passing null for one
                    // clears that link.
                    update.IDPROD = idProd;
                    update.IDPRODSIMPLES = idProdSimples;
                    // The multiple, converted quantity and converted unit price are stored as
                    // passed; none is recalculated from the others here.
                    update.MULTIPLOCONVERSAO = multiploConversao;
                    update.QUANTIDADECONVERTIDA = quantidadeConvertida;
                    update.PRECOUNITARIOCONVERTIDA = precoUnitarioConvertida;

                    // Changes are saved through uNIPRODEntitiesModificacao.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        //atualiza o valor CRTC no item de nota de compra
        public void updateNotaCompraItemValorCRTCByNotaSeqItem(int idNotaCompra, int idSeqItem, decimal valorCTRC)
        {
            // Sets VALORCTRC on one item identified by note and sequence.
            try
            {
                // The row is read at once from the shared read context.
                var update = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.
                    Where(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQITEM == idSeqItem).FirstOrDefault();
                // A missing item is ignored, with no error and no save.
                if (update != null)
                {
                    // The value replaces any earlier VALORCTRC; it is not added to it.
                    update.VALORCTRC = valorCTRC;
                    // SaveChanges is called on the modification context.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        //atualiza a natureza financeira no item de nota de compra
        public void updateNotaCompraItemIdNatFinByNotaSeqItem(int idNotaCompra, int idSeqItem, int idNatFin)
        {
            // Sets IDNATFIN on one item identified by note and sequence.
            try
            {
                // The row is loaded right away from the shared read context.
                var update = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.
                    Where(row => row.IDNOTACOMPRA == idNotaCompra && row.IDSEQITEM == idSeqItem).FirstOrDefault();
                // When no item matches, the call does nothing.
                if (update != null)
                {
                    // The parameter is a non-nullable int, so this always stores a value and
                    // cannot reset the field to null.
                    update.IDNATFIN = idNatFin;
                    // SaveChanges is called on the modification context.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        //SC retorna  o count de Itens sem natureza financeira da nota de compra
        public int scalarNotaCompraItemCountSemNatFin(int idNotaCompra)
        {
            // Counts a note's items that still have no natureza financeira.
            try
            {
                // Count becomes an SQL COUNT, so no rows are loaded. A note with 5 items, 2 of
                // them with a null IDNATFIN, gives 2. An unknown note id gives 0.
                var retorno = ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM.
                    Count(row => row.IDNOTACOMPRA == idNotaCompra && row.IDNATFIN == null);

                // A result of 0 cannot tell an unknown note apart from a note whose items all have
                // a natureza financeira.
                return retorno;
            }
            catch (Exception ex)
            {
                // Errors are rethrown through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
