/*
 * Turns a query of orders into a list of invoicing rows, one per order, fetched in a single
 * database round trip. The caller's IQueryable is extended with subqueries for the customer's main
 * address, the related customer, seller, carrier, company and payment-term rows, counts over the
 * order's joint-invoicing group, and counts of its items' FATURARHOJE entries. An anonymous
 * projection gathers these first. A second Select flattens them into
 * SC_PedidoPersonalizadoAFaturar and derives IDGRUPO from the production status, the real entries
 * and the exit date. Nothing runs until ToList, and any failure is rethrown through Excecao.
 */
using CamadaDados;
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// The orders must come from ConexaoEntity.uNIPRODEntities, because the query joins them
        /// with that context's sets and Entity Framework 6 rejects a query that mixes contexts. The
        /// left join keeps orders whose customer has no address of the main type. For those orders
        /// NOMECIDADE and UF come out null, since the SQL translation carries the missing row
        /// through as nulls instead of failing.
        /// </summary>
        private List<SC_PedidoPersonalizadoAFaturar> preenchePedidoPersonalizadoAFaturarScriptByPedido(IQueryable<PEDIDO> listaPedidoEntity)
        {
            // The query is deferred, so translation and database errors are raised at ToList,
            // which still runs inside this try.
            try
            {
                // This date is read once, cut to midnight and passed into the query as a parameter
                // for IDGRUPO. An order gets group 1 if IDSTATUSPROD is 5 or it has any
                // non-forecast FATURARHOJE entry. Otherwise it gets 2 if DATASAIDA <= this date,
                // and 3 if not. For example, with no such entry, status 3 and DATASAIDA yesterday,
                // the result is 2. A DATASAIDA later today that carries a time part is past
                // midnight and gets 3.
                DateTime dataAtual = new DAO.DAOGeral().getDataAtualBackground().Date;

                // The whole projection is translated to one SQL query by Entity Framework, so only
                // members it can translate may appear here; the four Count subqueries run per
                // order inside that query, not as separate round trips. The main address (lowest id
                // of the type) is a left join (o substituto SQLite não traduz um FirstOrDefault na
                // projeção, que vira APPLY).
                return (from row in listaPedidoEntity
                        let idEnderecoPri = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(e => e.IDCLIENTE == row.IDCLIENTE && e.IDENDTIPO == (int)ENDERECOTIPO.PRINCIPAL).Min(e => (int?)e.IDENDERECO)
                        join end in ConexaoEntity.uNIPRODEntities.ENDERECOes on idEnderecoPri equals (int?)end.IDENDERECO into enderecos
                        from end in enderecos.DefaultIfEmpty()
                        select new
                {
                    // The four group counts cover the other orders that share the IDVIN of this
                    // order's first PEDFATURARJUNTO row. They skip the order itself and any order
                    // whose status has RELCANCELADO set. Among partners with ISBALCAO false, a
                    // partner counts as in production while IDSTATUSPROD is below FINALIZADO and
                    // it has no non-forecast FATURARHOJE entry; otherwise it counts as produced.
                    // Each Sum is cast to int? and defaulted with ?? 0, because SQL SUM over no
                    // items yields NULL.
                    PEDIDO = row,
                    CLIENTE = row.CLIENTE,
                    ENDERECOPRI = end,
                    TIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA,
                    VENDEDOR = row.VENDEDOR,
                    TRANSPORTADORA = row.TRANSPORTADORA,
                    EMPRESA = row.EMPRESA,
                    CONDPAGAMENTO = row.CONDPAGAMENTO,
                    QUANTPEDBALCAOFATJUNTO = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Count(pedFatJunto => pedFatJunto.IDVIN == row.PEDFATURARJUNTO.FirstOrDefault().IDVIN &&
                                                                                                 pedFatJunto.IDPED != row.IDPED &&
                                                                                                 pedFatJunto.PEDIDO.ISBALCAO == true &&
                                                                                                 pedFatJunto.PEDIDO.STATUSMOV.RELCANCELADO == 0),
                    QUANTPEDPERSONALIZADOFATJUNTO = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Count(pedFatJunto => pedFatJunto.IDVIN == row.PEDFATURARJUNTO.FirstOrDefault().IDVIN &&
                                                                                                       pedFatJunto.IDPED != row.IDPED &&
                                                                                                       pedFatJunto.PEDIDO.ISBALCAO == false &&
                                                                                                       pedFatJunto.PEDIDO.STATUSMOV.RELCANCELADO == 0),
                    QUANTFATJUNTOEMPRODUCAO = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Count(pedFatJunto => pedFatJunto.IDVIN == row.PEDFATURARJUNTO.FirstOrDefault().IDVIN &&
                                                                                                pedFatJunto.IDPED != row.IDPED &&
                                                                                                pedFatJunto.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
                                                                                                pedFatJunto.PEDIDO.ISBALCAO == false &&
                                                                                                pedFatJunto.PEDIDO.IDSTATUSPROD < (int)STATUSPROD.FINALIZADO &&
                                                                                                (pedFatJunto.PEDIDO.PEDIDOITEM.Sum(a => (int?)a.FATURARHOJE.Count(entregaHj => entregaHj.ISPREVISAO == false)) ?? 0) == 0),
                    QUANTFATJUNTOPRODUZIDO = ConexaoEntity.uNIPRODEntities.PEDFATURARJUNTO.Count(pedFatJunto => pedFatJunto.IDVIN == row.PEDFATURARJUNTO.FirstOrDefault().IDVIN &&
                                                                                              pedFatJunto.IDPED != row.IDPED &&
                                                                                              pedFatJunto.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
                                                                                              pedFatJunto.PEDIDO.ISBALCAO == false &&
                                                                                              (pedFatJunto.PEDIDO.IDSTATUSPROD >= (int)STATUSPROD.FINALIZADO ||
                                                                                              (pedFatJunto.PEDIDO.PEDIDOITEM.Sum(a => (int?)a.FATURARHOJE.Count(entregaHj => entregaHj.ISPREVISAO == false)) ?? 0) > 0)),
                    QUANTITENSFATURARHOJE = row.PEDIDOITEM.Sum(a => (int?)a.FATURARHOJE.Count(entregaHj => entregaHj.ISPREVISAO == false)) ?? 0,
                    QUANTITENSFATURARHOJEPREV = row.PEDIDOITEM.Sum(a => (int?)a.FATURARHOJE.Count(entregaHj => entregaHj.ISPREVISAO == true)) ?? 0
                }).Select(row => new SC_PedidoPersonalizadoAFaturar
                {
                    NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                    NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                    UF = row.ENDERECOPRI.UF,
                    IDEMP = row.PEDIDO.IDEMP,
                    IDPED = row.PEDIDO.IDPED,
                    IDCLIENTE = row.PEDIDO.IDCLIENTE,
                    NUMEROPED = row.PEDIDO.NUMEROPED,
                    DATAEMISSAO = row.PEDIDO.DATAEMISSAO,
                    DATASAIDA = row.PEDIDO.DATASAIDA,
                    VALORLIQUIDO = row.PEDIDO.VALORLIQUIDO,
                    VALORBRUTO = row.PEDIDO.VALORBRUTO,
                    VALORFINANCEIRO = row.PEDIDO.VALORFINANCEIRO,
                    VALORAFATURAR = row.PEDIDO.VALORAFATURAR,
                    PESOLIQUIDO = row.PEDIDO.PESOLIQUIDO,
                    VOLUME = row.PEDIDO.VOLUME,
                    IDTRA = row.PEDIDO.IDTRA,
                    IDSTATUSPROD = row.PEDIDO.IDSTATUSPROD,
                    IDTIPOPRAZO = row.PEDIDO.IDTIPOPRAZO,
                    CODSTATUSMOV = row.PEDIDO.CODSTATUSMOV,
                    ISLIBERADOFATURAR = row.PEDIDO.ISLIBERADOFATURAR,
                    INFOFATURAMENTO = row.PEDIDO.INFOFATURAMENTO,
                    DESCTIPOPRAZOENTREGA = row.TIPOPRAZOENTREGA.DESCRICAO,
                    IDGRUPO = (row.PEDIDO.IDSTATUSPROD == 5 || row.QUANTITENSFATURARHOJE > 0) ? 1 :
                              (row.PEDIDO.DATASAIDA <= dataAtual ? 2 : 3),
                    NOMEVENDEDOR = row.VENDEDOR.NOME,
                    NOMETRANSPORTADORA = row.TRANSPORTADORA.NOMEFANTASIA,
                    RESPLOGISTICA = row.TRANSPORTADORA.RESPLOGISTICA,
                    NOMEEMPRESA = row.EMPRESA.NOME,
                    NOMECONDPAGAMENTO = row.CONDPAGAMENTO.DESCRICAO,
                    QUANTPEDBALCAOFATJUNTO = row.QUANTPEDBALCAOFATJUNTO,
                    QUANTPEDPERSONALIZADOFATJUNTO = row.QUANTPEDPERSONALIZADOFATJUNTO,
                    QUANTFATJUNTOEMPRODUCAO = row.QUANTFATJUNTOEMPRODUCAO,
                    QUANTFATJUNTOPRODUZIDO = row.QUANTFATJUNTOPRODUZIDO,
                    QUANTITENSFATURARHOJE = row.QUANTITENSFATURARHOJE,
                    QUANTITENSFATURARHOJEPREV = row.QUANTITENSFATURARHOJEPREV
                }).ToList();
            }
            catch (Exception ex)
            {
                // Any failure from the date lookup, the query translation or the database is
                // handed to Excecao.lancarExcecaoInnerException, and the exception it returns is
                // thrown, so callers never receive a partial list.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
