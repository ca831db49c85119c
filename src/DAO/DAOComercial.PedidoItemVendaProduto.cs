/*
 * Reads order items (PEDIDOITEM rows joined to their order, client, product and related tables)
 * and turns them into report DTO lists for sales, design release and art review screens. Each
 * public getter builds a deferred LINQ query, adds optional filters, and passes the IQueryable to
 * a preencher method that projects and runs it. Some getters query the shared
 * ConexaoEntity.uNIPRODEntities context and others a new context from
 * criarInstanciaUNIPRODEntities. Every method catches any exception and throws whatever Excecao
 * builds from it.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Returns sales-report items whose order was issued between dataInicio and dataFim, both
        /// ends inclusive, whose movement type's ISMOSTRARELVENDA equals isMostraRelVenda and whose
        /// status has RELCANCELADO 0.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByPeriodoMostraRel(DateTime dataInicio, DateTime dataFim, bool isMostraRelVenda, bool? isVendaFranquia)
        {
            try
            {
                // Uses a freshly created context, while some other methods here use the shared
                // uNIPRODEntities instance; entities from the two are tracked separately.
                var result = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOITEMs
                             where row.PEDIDO.DATAEMISSAO >= dataInicio && row.PEDIDO.DATAEMISSAO <= dataFim && row.PEDIDO.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda
                                    && row.PEDIDO.STATUSMOV.RELCANCELADO == 0
                             select row;

                // A null isVendaFranquia means no franchise filter, so both franchise and
                // non-franchise sales come back; true or false keeps only the matching movement
                // types.
                if (isVendaFranquia != null)
                {
                    // The query is still deferred here, so this Where becomes part of the same SQL
                    // statement rather than filtering rows already loaded.
                    result = result.Where(row => row.PEDIDO.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia);
                }

                // The query first runs inside preencherPedidoItemVendaProduto, so database errors
                // surface there and are caught below.
                return preencherPedidoItemVendaProduto(result);
            }
            catch (Exception e)
            {
                // Any exception from building or running the query reaches Excecao.lancarExcecao,
                // and the exception it returns is what the caller receives instead of the
                // original.
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Same filters as getPedidoItemVendaProdutoByPeriodoMostraRel plus a match on the order's
        /// IDVEN, but run on the shared uNIPRODEntities context instead of a new one.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, int idVen, bool isMostraRelVenda, bool? isVendaFranquia)
        {
            try
            {
                var result = from row in ConexaoEntity.uNIPRODEntities.PEDIDOITEMs
                             where row.PEDIDO.DATAEMISSAO >= dataInicio && row.PEDIDO.DATAEMISSAO <= dataFim && row.PEDIDO.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda
                                    && row.PEDIDO.STATUSMOV.RELCANCELADO == 0 && row.PEDIDO.IDVEN == idVen
                             select row;

                if (isVendaFranquia != null)
                {
                    result = result.Where(row => row.PEDIDO.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia);
                }

                return preencherPedidoItemVendaProduto(result);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Returns one client's items in the period, skipping orders whose status has RELCANCELADO
        /// set and orders whose movement type is a bonus (ISBONIFICACAO); no sales-report or
        /// franchise filter applies here.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByClientePeriodoValidos(int idCliente, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                var resultTemp = from row in ConexaoEntity.uNIPRODEntities.PEDIDOITEMs
                                 where row.PEDIDO.IDCLIENTE == idCliente && row.PEDIDO.STATUSMOV.RELCANCELADO == 0 && row.PEDIDO.TIPOMOVIMENTO.ISBONIFICACAO == false
                                     && row.PEDIDO.DATAEMISSAO >= dataInicio && row.PEDIDO.DATAEMISSAO <= dataFim
                                 select row;

                // ToList runs the SQL now and AsQueryable wraps the loaded entities, so whatever
                // preencherPedidoItemVendaProduto composes on top runs in memory over these
                // objects instead of being translated to SQL.
                var result = resultTemp.ToList().AsQueryable();

                return preencherPedidoItemVendaProduto(result);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        
        /// <summary>
        /// Returns every item belonging to any order id in listaIdPed, with no status or date
        /// filter; an empty list matches no rows and gives an empty result.
        /// </summary>
        public List<SC_PedidoItemVendaProduto> getPedidoItemVendaProdutoByListaIdPed(List<int> listaIdPed)
        {
            try
            {
                // Contains on a local list is translated to an IN over IDPED, so the whole id list
                // is sent with the query.
                var result = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOITEMs
                             where listaIdPed.Contains(row.IDPED)
                             select row;

                return preencherPedidoItemVendaProduto(result);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Finds items for the design-release screen: the item's own IDEDICAO is -1, or its edition
        /// has at least one EDICAODESTINO entry with IDEDICAO -1; the order must be non-cancelled
        /// with CODSTATUSMOV other than "N", and the product class must be commercial.
        /// </summary>
        public List<SC_PedidoItemLibDesign> getPedidoItemByLibDesign()
        {
            try
            {
                var result = from row in ConexaoEntity.uNIPRODEntities.PEDIDOITEMs
                             where (row.IDEDICAO == -1 || row.EDICAO.EDICAODESTINO.Count(dest => dest.IDEDICAO == -1) > 0) && row.PEDIDO.STATUSMOV.RELCANCELADO == 0 && row.PEDIDO.CODSTATUSMOV != "N" && row.PRODUTO.PRODCLASSE.ISCOMERCIAL == true
                             select row;

                return preencherPedidoItemLibDesign(result);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Projects each item with its order, client and main address into SC_PedidoItemLibDesign
        /// in one query that runs on ToList.
        /// </summary>
        private List<SC_PedidoItemLibDesign> preencherPedidoItemLibDesign(IQueryable<PEDIDOITEM> listaPedidoItemEntity)
        {
            // Example: a client with addresses 7 and 3 of type 1 and 5 of type 2 gives
            // idEnderecoPri 3, so city and UF come from address 3; a client with no type-1 address
            // gives a null Min and no match, and DefaultIfEmpty still keeps the item row, with no
            // address.
            try
            {
                // (The main address, lowest id of type 1, is a left join: o substituto SQLite não
                // traduz um FirstOrDefault na projeção, que vira APPLY.)
                return (from row in listaPedidoItemEntity
                                 let idEnderecoPri = row.PEDIDO.CLIENTE.ENDERECOes.Where(e => e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                                 from end in row.PEDIDO.CLIENTE.ENDERECOes.Where(e => (int?)e.IDENDERECO == idEnderecoPri).DefaultIfEmpty()
                                 select new
                                 {
                                     // The anonymous step holds the item, order, client and chosen
                                     // address together so the second Select can read ENDERECOPRI
                                     // as if it were a plain navigation property.
                                     PEDIDOITEM = row,
                                     row.PEDIDO,
                                     row.PEDIDO.CLIENTE,
                                     ENDERECOPRI = end
                                 }).Select(
                                    row => new SC_PedidoItemLibDesign
                                    {
                                        NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                                        NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                                        UF = row.ENDERECOPRI.UF,
                                        IDPED = row.PEDIDOITEM.IDPED,
                                        IDSEQITEM = row.PEDIDOITEM.IDSEQITEM,
                                        IDPROD = row.PEDIDOITEM.IDPROD,
                                        IDLIBERARDESIGN = row.PEDIDOITEM.IDLIBERARDESIGN,
                                        QUANTIDADE = row.PEDIDOITEM.QUANTIDADE,
                                        PRECOUNITARIO = row.PEDIDOITEM.PRECOUNITARIO,
                                        IDEMP = row.PEDIDO.IDEMP,
                                        IDVEN = row.PEDIDO.IDVEN,
                                        IDCLIENTE = row.PEDIDO.IDCLIENTE,
                                        NUMEROPED = row.PEDIDO.NUMEROPED,
                                        CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV,
                                        DATAEMISSAO = row.PEDIDO.DATAEMISSAO,
                                        DATASAIDA = row.PEDIDO.DATASAIDA,
                                        INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO,
                                        DESCSTATUSMOV = row.PEDIDO.STATUSMOV.DESCRICAO,
                                        NOMEVENDEDOR = row.PEDIDO.VENDEDOR.NOME,
                                        DESCLIBERARDESIGN = row.PEDIDOITEM.LIBERARDESIGN.DESCRICAO,
                                        NOMEFANTASIAPRODUTO = row.PEDIDOITEM.PRODUTO.NOMEFANTASIA,
                                    }).ToList();
            }
            catch (Exception e)
            {
                // Exceptions from the projection or from running it are wrapped the same way as in
                // the public getters, and the caller's own catch then wraps the result again.
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Projects items into SC_PedidoItemDesArte with a single Select that reads order, client,
        /// edition, product and lookup descriptions, run as one query by ToList.
        /// </summary>
        private List<SC_PedidoItemDesArte> preencherPedidoItemDesArte(IQueryable<PEDIDOITEM> listaPedidoItemEntity)
        {
            try
            {
                return (from row in listaPedidoItemEntity
                        select new SC_PedidoItemDesArte
                        {
                            // COUNTSEMEDICAORELAC below counts the edition's EDICAODESTINO entries
                            // whose IDEDICAO is -1, the same test getPedidoItemByLibDesign uses,
                            // so zero means no such entry.
                            NOMEEMPRESA = row.PEDIDO.EMPRESA.NOME,
                            DESCAUXSTATUSPRODITEM = row.PEDITEMSTATUSPROD.DESCRICAOAUX,
                            NOMEFANTASIACLIENTE = row.PEDIDO.CLIENTE.NOMEFANTASIA,
                            IDARQUIVO = row.PEDIDO.CLIENTE.IDARQUIVO,
                            NOMEEDICAO = row.EDICAO.DESCRICAO,
                            COUNTSEMEDICAORELAC = row.EDICAO.EDICAODESTINO.Count(relac => relac.IDEDICAO == -1),

                            IDPED = row.IDPED,
                            IDSEQITEM = row.IDSEQITEM,
                            IDPROD = row.IDPROD,
                            IDEDICAO = row.IDEDICAO,
                            IDLIBERARDESIGN = row.IDLIBERARDESIGN,
                            QUANTIDADE = row.QUANTIDADE,
                            QUANTIDADEPRODUZIDA = row.QUANTPRODUZIDA,
                            PRECOUNITARIO = row.PRECOUNITARIO,
                            CODSTATUSPROD = row.CODSTATUSPROD,
                            VALORCLICHE = row.VALORCLICHE,
                            DATALIBERADESIGN = row.DATALIBERADESIGN,

                            IDEMP = row.PEDIDO.IDEMP,
                            IDCLIENTE = row.PEDIDO.IDCLIENTE,
                            NUMEROPED = row.PEDIDO.NUMEROPED,
                            CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV,
                            DATAEMISSAO = row.PEDIDO.DATAEMISSAO,
                            DATASAIDA = row.PEDIDO.DATASAIDA,
                            INFOPRODUCAO = row.PEDIDO.INFOPRODUCAO,
                            NOMEVENDEDOR = row.PEDIDO.VENDEDOR.NOME,
                            DESCLIBERARDESIGN = row.LIBERARDESIGN.DESCRICAO,
                            NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                            CODIGOPROD = row.PRODUTO.CODIGOPROD,
                            CODFORMAFISCAL = row.PRODUTO.CODFORMAFISCAL,
                            CODUND = row.PRODUTO.CODUND,
                            IDPAPELGRAMATURA = row.PRODUTO.IDPAPELGRAMATURA,
                            IDCLASSE = row.PRODUTO.IDCLASSE,
                            IDCATEGORIA = row.PRODUTO.IDCATEGORIA,
                            IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                            ALTURA = row.PRODUTO.ALTURA,
                            LARGURA = row.PRODUTO.LARGURA,
                            PESOLIQUIDO = row.PRODUTO.PESOLIQUIDO,

                            DESCPRODCLASSE = row.PRODUTO.PRODCLASSE.DESCRICAO,
                            DESCSUBCATEGORIA = row.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                            DESCPAPELGRAMATURA = row.PRODUTO.PRODPAPELGRAMATURA.DESCRICAO,
                            DESCTIPOPRAZOENTREGA = row.PEDIDO.TIPOPRAZOENTREGA.DESCRICAO
                        }).ToList();
            }
            catch (Exception e)
            {
                // Unlike the other catches here, this one passes the exception to
                // lancarExcecaoInnerException rather than lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        /// <summary>
        /// Returns all items of one order, whatever their status, through
        /// preencherPedidoItemDesArte; an unknown idPed gives an empty list.
        /// </summary>
        public List<SC_PedidoItemDesArte> getPedidoItemDesArteByIdPed(int idPed)
        {
            try
            {
                // A new context is created for this call, so entities it loads are not tracked by
                // the shared uNIPRODEntities instance.
                var result = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOITEMs
                             where row.IDPED == idPed
                             select row;

                return preencherPedidoItemDesArte(result);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
    }
}
