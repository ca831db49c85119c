/*
 * Finds customers inactivated within a date range, optionally for one salesperson, and returns
 * them as SC_ClienteInativado objects with the customer's and salesperson's names attached. The
 * public method builds an unexecuted, filtered query over the view on a new context and passes
 * both the query and the context to the private helper. The helper joins that query to the
 * customer and salesperson tables and materializes the result. Errors raised in the helper go
 * through one Excecao method and are rethrown, then are caught again by the public method's
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// The query and the entity set it joins must come from the same context, or the joins
        /// cannot compose into a single SQL query.
        /// </summary>
        private List<SC_ClienteInativado> PreencherClienteScriptInativado(
          IQueryable<VW_CLIENTEINATIVADO> listaCliente, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // The whole projection runs as one SQL query when ToList is called. A customer or
                // salesperson with no matching row gives null fields instead of an exception (left
                // joins: o substituto SQLite não traduz um FirstOrDefault na projeção, que vira APPLY).
                return (from row in listaCliente
                        join cli in uNIPRODEntities.CLIENTEs on row.IDCLIENTE equals cli.IDCLIENTE into clientes
                        from cli in clientes.DefaultIfEmpty()
                        join ven in uNIPRODEntities.VENDEDORs on row.IDVEN equals (Int32?)ven.IDVEN into vendedores
                        from ven in vendedores.DefaultIfEmpty()
                        select new
                        {
                            // The intermediate anonymous row keeps the view, customer and
                            // salesperson together so the second select can read all three.
                            VIEW = row,
                            CLIENTE = cli,
                            VENDEDOR = ven
                        } into cliente
                        select new SC_ClienteInativado
                        {
                            // Both identifiers are read from the view row, so they are filled in
                            // even when the matching customer or salesperson row is missing.
                            IDCLIENTE = cliente.VIEW.IDCLIENTE,
                            NOMEFANTASIACLIENTE = cliente.CLIENTE.NOMEFANTASIA,
                            CNPJCPF = cliente.CLIENTE.CNPJCPF,
                            IDVEN = cliente.VIEW.IDVEN,
                            NOMEVENDEDOR = cliente.VENDEDOR.NOME,
                            DATAINATIVACAO = cliente.VIEW.DATAINATIVACAO,
                            MOTIVO = cliente.VIEW.MOTIVO,
                            PADRAOCOMPRA = cliente.VIEW.PADRAOCOMPRA,
                            QUANTIDADEPEDIDOS = cliente.VIEW.QUANTIDADEPEDIDOS,
                            VALORPEDIDOESPERADO = cliente.VIEW.VALORPEDIDOESPERADO,
                            DATAULTIMOPEDIDO = cliente.VIEW.DATAULTIMOPEDIDO,
                            DATAPROXIMOTOLERANCIA = cliente.VIEW.DATAPROXIMOTOLERANCIA
                        }).ToList();
            }
            catch (Exception ex)
            {
                // Whatever lancarExcecaoInnerException returns is thrown here, and the caller's
                // catch then handles it again.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public List<SC_ClienteInativado> GetClienteScriptInativadoByPeriodoIdVen(DateTime dataInicio, DateTime dataFim, int idVen)
        {
            try
            {
                // This context is handed to the helper so that the view and the joined tables
                // share one connection.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // Both date bounds are inclusive. An idVen of -1 disables the salesperson filter:
                // with -1 every salesperson in the date range matches, and with 7 only rows whose
                // IDVEN is 7 match.
                IQueryable<VW_CLIENTEINATIVADO> listaCliente = uNIPRODEntities.VW_CLIENTEINATIVADO.Where(cliente => cliente.DATAINATIVACAO >= dataInicio &&
                                                                                                                     cliente.DATAINATIVACAO <= dataFim &&
                                                                                                                     (idVen == -1 || cliente.IDVEN == idVen));

                // Nothing is read from the database until the helper calls ToList.
                return PreencherClienteScriptInativado(listaCliente, uNIPRODEntities);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
