/*
 * Lists active clients whose next expected order, judged by their own buying rhythm, falls inside
 * a date window after a tolerance stretch. One query loads each active client of registration type
 * 1 or 3 with the emission date and net value of its orders whose status has RELCANCELADO equal to
 * 0, plus its latest visit date. The loop then derives each client's rhythm in memory, and the
 * window filter runs only at the end.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        public List<SC_ClienteForaPadrao> GetClienteScriptForaPadrao(DateTime dataInicio, DateTime dataFim, decimal percentualTolerancia)
        {
            try
            {
                var uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                var listaClientesAtivos = uNIPRODEntities.CLIENTEs.Where(cliente => cliente.ATIVO == true && (cliente.IDTIPOCADASTRO == 1 || cliente.IDTIPOCADASTRO == 3));
                // ToList runs the whole query once, so all later per-client arithmetic works on
                // loaded lists rather than in the database.
                var consulta = listaClientesAtivos.Select(cliente => new
                {
                    IDCLIENTE = cliente.IDCLIENTE,
                    NOMEFANTASIA = cliente.NOMEFANTASIA,
                    PEDIDOS = uNIPRODEntities.PEDIDOes.Where(pedido => pedido.IDCLIENTE == cliente.IDCLIENTE
                                        && pedido.STATUSMOV.RELCANCELADO == 0).Select(pedido => new
                                        {
                                            DATAEMISSAO = pedido.DATAEMISSAO,
                                            VALORLIQUIDO = pedido.VALORLIQUIDO
                                        }).ToList(),
                    DATAULTIMAVISITA = cliente.VISITA.Max(visita=> visita.DATA)
                }).ToList();


                List<SC_ClienteForaPadrao> clientesFaltandoPedidos = new List<SC_ClienteForaPadrao>();

                foreach (var cliente in consulta)
                {
                    // A client with no orders gets 1 January 1900, which leaves it with zero days,
                    // zero orders and a tolerance date in 1900.
                    DateTime dataUltimoPedido = cliente.PEDIDOS.Max(PEDIDO => PEDIDO.DATAEMISSAO) ?? new DateTime(1900, 1, 1);
                    dataUltimoPedido = dataUltimoPedido.Date;

                    var dataAnoAnterior = dataUltimoPedido.AddYears(-1);

                    // The year is counted back from the last order, not from today, so a client
                    // who stopped buying long ago is still measured on its final active year.
                    var pedidosDataEmAnoAnterior = cliente.PEDIDOS.Where(pedido => pedido.DATAEMISSAO >= dataAnoAnterior);

                    DateTime dataPrimeiroPedido = pedidosDataEmAnoAnterior.Min(pedido => pedido.DATAEMISSAO) ?? new DateTime(1900, 1, 1);
                    dataPrimeiroPedido = dataPrimeiroPedido.Date;
                    // Days between the first and last order in that year, truncated to whole days.
                    int tempoDias = Convert.ToInt32(Math.Truncate((dataUltimoPedido - dataPrimeiroPedido).TotalDays));
                    // The count includes the last order itself, so 7 orders give the 6
                    // intervals the gap is averaged over.
                    int quantidadePedidos = pedidosDataEmAnoAnterior.Count();
                    // Orders with no net value add zero to the total.
                    decimal valorTotalPedidos = pedidosDataEmAnoAnterior.Sum(pedido => pedido.VALORLIQUIDO ?? 0);
                    // Integer division truncates the average gap to whole days.
                    // Example: 365 days over 7 orders (6 intervals) gives 60.
                    int padraoCompra = tempoDias / (quantidadePedidos <= 1 ? 1 : quantidadePedidos - 1);
                    DateTime dataProximoEsperado = dataUltimoPedido.AddDays(padraoCompra);
                    // The gap is stretched by the tolerance percentage and rounded to whole days.
                    // Example: a 60-day gap with 20 percent tolerance gives 72 days after the last
                    // order.
                    DateTime dataProximoTolerancia = dataUltimoPedido.AddDays(Convert.ToInt32(padraoCompra * ((100 + percentualTolerancia) / 100)));

                    clientesFaltandoPedidos.Add(new SC_ClienteForaPadrao()
                    {
                        IDCLIENTE = cliente.IDCLIENTE,
                        NOMEFANTASIACLIENTE = cliente.NOMEFANTASIA,
                        DATAULTIMOPEDIDO = dataUltimoPedido,
                        DATAPRIMEIROPEDIDO = dataPrimeiroPedido,
                        TEMPODIAS = tempoDias,
                        QUANTIDADEPEDIDOS = quantidadePedidos,
                        VALORTOTALPEDIDOS = valorTotalPedidos,
                        DATAULTIMAVISITA = cliente.DATAULTIMAVISITA,
                        PERCENTUALTOLERANCIA = percentualTolerancia,
                        PADRAOCOMPRA = padraoCompra,
                        DATAPROXIMOESPERADO = dataProximoEsperado,
                        DATAPROXIMOTOLERANCIA = dataProximoTolerancia

                    });
                }

                // Both window ends are inclusive, and only the tolerance date is compared, not the
                // expected date.
                clientesFaltandoPedidos = clientesFaltandoPedidos.FindAll(cliente => cliente.DATAPROXIMOTOLERANCIA >= dataInicio && cliente.DATAPROXIMOTOLERANCIA <= dataFim);
                return clientesFaltandoPedidos;
            }
            catch (Exception ex)
            {
                // Any failure is passed to Excecao.lancarExcecao, and whatever that returns is
                // thrown in its place.
                throw Excecao.lancarExcecao(ex, null);
            }
        }
    }
}
