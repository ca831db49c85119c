/*
 * Builds commission reports from receivable duplicates, orders and sellers. The representative
 * report is a single query over DUPLICATA, filtered by the client's seller and the settlement
 * date. The seller reports share a chain of steps. queryPedidoComissaoVendedorTerminado builds,
 * without running it, the query of finished orders. getComissaoVendedorItemByPedidos loads their
 * items and getComissaoVendedorGrupos loads the commission groups into a dictionary. Everything
 * else is computed in memory, grouped by commission group for the summary or by order for the
 * detailed report, and the two public seller methods copy those rows into SC_ComissaoVendedor and
 * SC_ComissaoVendedorAnalitico.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region ComissaoRepresentante

        /// <summary>
        /// Duplicatas a receber, não canceladas, dos clientes do representante (CLIENTE.IDVEN),
        /// baixadas no período (DATABAIXA, limites inclusive). O percentual é o COMISSAO1 do
        /// representante; o valor da comissão é calculado no próprio SC_ComissaoRepresentante.
        /// </summary>
        public List<SC_ComissaoRepresentante> getComissaoRepresentanteScriptByIdven(int idVen, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // DATABAIXA is compared with the bounds as full DateTime values, so a settlement
                // later in the day than dataFim's time falls outside the period. Duplicates with
                // no DATABAIXA fail both comparisons and are left out.
                return (
                    from dup in ConexaoEntity.uNIPRODEntities.DUPLICATA
                    where dup.CLIENTE.IDVEN == idVen && dup.ISRECEBIMENTO == true && dup.DATACANCEL == null &&
                          dup.DATABAIXA >= dataInicio && dup.DATABAIXA <= dataFim
                    orderby dup.DATABAIXA, dup.NUMERO
                    select new SC_ComissaoRepresentante
                    {
                        // PERCCOMISSAO is read from the seller when the query runs, so the current
                        // percentage is applied to past settlements as well.
                        IDEMP = dup.IDEMP,
                        IDCLIENTE = dup.CLIENTE.IDCLIENTE,
                        NOMEFANTASIA = dup.CLIENTE.NOMEFANTASIA,
                        DATAEMISSAO = dup.DATAEMISSAO,
                        DATAVENCIMENTO = dup.DATAVENCIMENTO,
                        DATABAIXA = dup.DATABAIXA,
                        NUMERO = dup.NUMERO,
                        VALORBRUTO = dup.VALORBRUTO,
                        PERCCOMISSAO = dup.CLIENTE.VENDEDOR.COMISSAO1
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region ComissaoVendedor

        // Regras da comissão do vendedor (o que COMISSAOVENDEDOREXTER_Result e
        // COMISSAOVENDEDOREXTERANALIT4_Result descrevem), calculadas das duplicatas, pedidos e vendedores:
        // - o pedido (IDMOV) é do vendedor pelo PEDIDO.IDVEN e da empresa idEmp (null: todas);
        // - o pedido termina quando todas as suas duplicatas a receber não canceladas estão baixadas
        //   (e há ao menos uma); DATATERMINO é a maior DATABAIXA delas e deve cair no período;
        // - a base de cada item é VALORLIQUIDO - VALORIPI; o percentual é o COMISSAO do GrupoComissao
        //   do produto (sem grupo: 0); a comissão é base x percentual / 100, arredondada em 2 casas;
        // - a devolução do pedido é a soma de VALORDEVOLUCAO das suas duplicatas.

        /// <summary>
        /// Item de pedido terminado com a base e o grupo de comissão do produto.
        /// </summary>
        private class ComissaoVendedorItem
        {
            /// <summary>
            /// IDPED lets the detailed report regroup items by order after a single load covering
            /// all orders.
            /// </summary>
            public int IDPED { get; set; }
            public decimal VALORLIQUIDO { get; set; }
            /// <summary>
            /// A null VALORIPI counts as zero when the base is computed.
            /// </summary>
            public decimal? VALORIPI { get; set; }
            /// <summary>
            /// Null when the product has no commission group. Such items keep their base but earn
            /// 0.
            /// </summary>
            public int? IDGRUPOCOMISSAO { get; set; }
        }

        /// <summary>
        /// Pedidos do vendedor terminados no período (regras acima).
        /// </summary>
        private IQueryable<PEDIDO> queryPedidoComissaoVendedorTerminado(UNIPRODEntities contexto, int idVen, DateTime dataInicioTermino, DateTime dataFimTermino, int? idEmp)
        {
            // Only the query is built here; nothing runs until a caller enumerates a query built
            // on top of it.
            var duplicatas = contexto.DUPLICATA.Where(dup => dup.ISRECEBIMENTO == true && dup.DATACANCEL == null);

            // Example: an order with duplicates settled on the 10th and 25th of March, checked for
            // March, passes: at least one exists, none is open, and the latest (the 25th) is
            // inside the period. If one were still open, the second test would drop the order,
            // even though the Max would ignore the null.
            return contexto.PEDIDOes.Where(ped => ped.IDVEN == idVen && (idEmp == null || ped.IDEMP == idEmp) &&
                duplicatas.Any(dup => dup.IDPED == ped.IDPED) &&
                !duplicatas.Any(dup => dup.IDPED == ped.IDPED && dup.DATABAIXA == null) &&
                duplicatas.Where(dup => dup.IDPED == ped.IDPED).Max(dup => dup.DATABAIXA) >= dataInicioTermino &&
                duplicatas.Where(dup => dup.IDPED == ped.IDPED).Max(dup => dup.DATABAIXA) <= dataFimTermino);
        }

        /// <summary>
        /// pedidos stays a query, so its filter becomes a subquery and all the items come back in
        /// one query.
        /// </summary>
        private List<ComissaoVendedorItem> getComissaoVendedorItemByPedidos(UNIPRODEntities contexto, IQueryable<PEDIDO> pedidos)
        {
            return (
                from item in contexto.PEDIDOITEMs
                where pedidos.Any(ped => ped.IDPED == item.IDPED)
                select new ComissaoVendedorItem
                {
                    IDPED = item.IDPED,
                    VALORLIQUIDO = item.VALORLIQUIDO,
                    VALORIPI = item.VALORIPI,
                    IDGRUPOCOMISSAO = item.PRODUTO.IDGRUPOCOMISSAO
                }
            ).ToList();
        }

        /// <summary>
        /// Example: VALORLIQUIDO 100 and VALORIPI 10 give a base of 90; with VALORIPI null the base
        /// is 100.
        /// </summary>
        private static decimal getComissaoVendedorBaseItem(ComissaoVendedorItem item)
        {
            return item.VALORLIQUIDO - item.VALORIPI.GetValueOrDefault();
        }

        /// <summary>
        /// Percentual de cada grupo de comissão pelo id do grupo.
        /// </summary>
        private Dictionary<int, GrupoComissao> getComissaoVendedorGrupos(UNIPRODEntities contexto)
        {
            // The whole table is loaded and grouped in memory. Taking First for each IDGrupo stops
            // ToDictionary from failing when an id appears twice.
            return contexto.GrupoComissao.ToList()
                .GroupBy(grupo => grupo.IDGrupo)
                .ToDictionary(grupo => grupo.Key, grupo => grupo.First());
        }

        /// <summary>
        /// Sintético: uma linha por grupo de comissão dos itens dos pedidos terminados.
        /// </summary>
        private List<COMISSAOVENDEDOREXTER_Result> getComissaoVendedorExter(int idVen, DateTime dataInicioTermino, DateTime dataFimTermino, int? idEmp)
        {
            UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
            var pedidos = queryPedidoComissaoVendedorTerminado(contexto, idVen, dataInicioTermino, dataFimTermino, idEmp);
            var itens = getComissaoVendedorItemByPedidos(contexto, pedidos);
            var grupos = getComissaoVendedorGrupos(contexto);
            // nomeVendedor is null when no seller has idVen, and it is copied into every row.
            string nomeVendedor = contexto.VENDEDORs.Where(ven => ven.IDVEN == idVen).Select(ven => ven.NOME).FirstOrDefault();

            // Grouping runs in memory and keeps a null key for items with no group. That row, and
            // any key missing from grupos, gets a null COMISSAO and a VALORCOMISSAO of 0. The
            // final OrderBy puts rows with a null NOMEGRUPO first.
            return itens
                .GroupBy(item => item.IDGRUPOCOMISSAO)
                .Select(itensGrupo =>
                {
                    GrupoComissao grupo = null;
                    if (itensGrupo.Key != null)
                        grupos.TryGetValue(itensGrupo.Key.Value, out grupo);
                    // Rounding is applied once to the group total. Example: bases 90 and 45.5 at 5
                    // percent give 135.5 × 5 / 100 = 6.775, which rounds away from zero to 6.78.
                    decimal valor = itensGrupo.Sum(item => getComissaoVendedorBaseItem(item));
                    decimal? comissao = grupo != null ? grupo.COMISSAO : null;
                    return new COMISSAOVENDEDOREXTER_Result
                    {
                        IDGRUPO = itensGrupo.Key,
                        NOMEGRUPO = grupo != null ? grupo.NomeGrupo : null,
                        COMISSAO = comissao,
                        NOME = nomeVendedor,
                        VALOR = valor,
                        VALORCOMISSAO = Math.Round(valor * comissao.GetValueOrDefault() / 100, 2, MidpointRounding.AwayFromZero)
                    };
                })
                .OrderBy(row => row.NOMEGRUPO)
                .ToList();
        }

        /// <summary>
        /// Analítico: uma linha por pedido terminado. COMISSAO é o percentual efetivo do pedido
        /// (comissão / soma das bases x 100, 2 casas; 0 sem base).
        /// </summary>
        private List<COMISSAOVENDEDOREXTERANALIT4_Result> getComissaoVendedorExterAnalit(int idVen, DateTime dataInicioTermino, DateTime dataFimTermino, int? idEmp)
        {
            UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
            // pedidos is enumerated twice: once for the order list and once inside the item query.
            var pedidos = queryPedidoComissaoVendedorTerminado(contexto, idVen, dataInicioTermino, dataFimTermino, idEmp);
            // Repeats the duplicate filter from queryPedidoComissaoVendedorTerminado, so
            // DATATERMINO and the returns total are computed over the same rows that decided the
            // order was finished.
            var duplicatas = contexto.DUPLICATA.Where(dup => dup.ISRECEBIMENTO == true && dup.DATACANCEL == null);

            // DATATERMINO repeats the Max used by the finishing test, so it falls within the
            // requested period. TOTALDEVOLUCAO is nullable and is turned into 0 further down.
            var listaPedido = (
                from ped in pedidos
                orderby ped.IDPED
                select new
                {
                    ped.IDPED,
                    ped.NUMEROPED,
                    ped.IDCLIENTE,
                    ped.CLIENTE.NOMEFANTASIA,
                    ped.DATAEMISSAO,
                    ped.VALORLIQUIDO,
                    DATATERMINO = duplicatas.Where(dup => dup.IDPED == ped.IDPED).Max(dup => dup.DATABAIXA),
                    TOTALDEVOLUCAO = duplicatas.Where(dup => dup.IDPED == ped.IDPED).Sum(dup => dup.VALORDEVOLUCAO)
                }
            ).ToList();
            var itens = getComissaoVendedorItemByPedidos(contexto, pedidos);
            var grupos = getComissaoVendedorGrupos(contexto);

            return listaPedido.Select(ped =>
            {
                // Items for each order are filtered from the single list loaded for all orders.
                var itensPedido = itens.Where(item => item.IDPED == ped.IDPED).ToList();
                decimal basePedido = itensPedido.Sum(item => getComissaoVendedorBaseItem(item));
                // Item commissions are summed without rounding, and the order total is then
                // rounded once to 2 places.
                decimal totalComissao = Math.Round(itensPedido.Sum(item =>
                {
                    GrupoComissao grupo = null;
                    if (item.IDGRUPOCOMISSAO != null)
                        grupos.TryGetValue(item.IDGRUPOCOMISSAO.Value, out grupo);
                    return getComissaoVendedorBaseItem(item) * (grupo != null ? grupo.COMISSAO.GetValueOrDefault() : 0) / 100;
                }), 2, MidpointRounding.AwayFromZero);

                // Example: item A with base 100 in a 10 percent group and item B with base 100 and
                // no group give TOTALCOMISSAO 10 and COMISSAO 10 × 100 / 200 = 5.00. An order
                // whose bases sum to 0 gets 0 instead of a division by zero.
                return new COMISSAOVENDEDOREXTERANALIT4_Result
                {
                    IDMOV = ped.IDPED,
                    NUMEROMOV = ped.NUMEROPED,
                    CODCFO = ped.IDCLIENTE.HasValue ? ped.IDCLIENTE.Value.ToString() : null,
                    NOMEFANTASIA = ped.NOMEFANTASIA,
                    DATAEMISSAO = ped.DATAEMISSAO,
                    VALORLIQUIDO = ped.VALORLIQUIDO,
                    DATATERMINO = ped.DATATERMINO,
                    VALORIPI = itensPedido.Sum(item => item.VALORIPI.GetValueOrDefault()),
                    TOTALDEVOLUCAO = ped.TOTALDEVOLUCAO.GetValueOrDefault(),
                    TOTALCOMISSAO = totalComissao,
                    COMISSAO = basePedido != 0 ? Math.Round(totalComissao * 100 / basePedido, 2, MidpointRounding.AwayFromZero) : 0
                };
            }).ToList();
        }

        public List<SC_ComissaoVendedor> getComissaoVendedor(int idVen, DateTime dataInicioTermino, DateTime dataFimTermino, int? idEmp)
        {
            try
            {
                // Summary rows are copied field by field: IDGRUPO becomes IDGRUPOCOMISSAO and
                // COMISSAO becomes PERCCOMISSAO.
                return getComissaoVendedorExter(idVen, dataInicioTermino, dataFimTermino, idEmp)
                    .Select(row => new SC_ComissaoVendedor
                    {
                        IDGRUPOCOMISSAO = row.IDGRUPO,
                        NOMEGRUPO = row.NOMEGRUPO,
                        PERCCOMISSAO = row.COMISSAO,
                        NOME = row.NOME,
                        VALOR = row.VALOR,
                        VALORCOMISSAO = row.VALORCOMISSAO
                    }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_ComissaoVendedorAnalitico> getComissaoVendedorAnalitico(int idVen, DateTime dataInicioTermino, DateTime dataFimTermino, int? idEmp)
        {
            try
            {
                // CODCFO, the client id as text or null, goes into IDCLIENTE. Failures here go
                // through lancarExcecaoInnerException instead of lancarExcecao.
                return getComissaoVendedorExterAnalit(idVen, dataInicioTermino, dataFimTermino, idEmp)
                    .Select(row => new SC_ComissaoVendedorAnalitico
                    {
                        IDMOV = row.IDMOV,
                        IDCLIENTE = row.CODCFO,
                        NUMEROMOV = row.NUMEROMOV,
                        DATAEMISSAO = row.DATAEMISSAO,
                        VALORLIQUIDO = row.VALORLIQUIDO,
                        NOMEFANTASIACLIENTE = row.NOMEFANTASIA,
                        DATATERMINO = row.DATATERMINO,
                        VALORIPI = row.VALORIPI,
                        VALORDEVOLUCAO = row.TOTALDEVOLUCAO,
                        VALORCOMISSAO = row.TOTALCOMISSAO,
                        COMISSAO = row.COMISSAO
                    }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
