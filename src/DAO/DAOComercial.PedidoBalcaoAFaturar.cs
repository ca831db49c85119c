/*
 * Builds Entity Framework queries over the PEDIDOes orders table and hands each one to a fill
 * helper that turns the matching rows into SC_ result models. Each method filters differently: by
 * client and movement-type flags, by open orders that still have an amount to invoice, or by a
 * single order id. Any exception is passed to Excecao.lancarExcecao, and whatever that returns is
 * thrown.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        public List<SC_Pedido> getPedidoScriptByIdClienteMostraRelBackground(int idCliente, bool isMostraRelVenda, bool? isVendaFranquia)
        {
            try
            {
                // Unlike the other methods, which use the shared ConexaoEntity.uNIPRODEntities
                // context, this builds its own context per call. The query is deferred and only
                // runs when preenchePedidoScriptByPedidoBackground enumerates it, inside this try.
                var query = from row in new UNIPRODEntities { Database = { Connection = { ConnectionString = ConexaoEntity.stringConexao } } }.PEDIDOes
                            where row.IDCLIENTE == idCliente && row.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda
                            select row;

                // A null isVendaFranquia leaves the franchise flag unfiltered, while true or false
                // keeps only orders whose movement type matches.
                if (isVendaFranquia != null)
                {
                    // Composing onto the still-unexecuted query adds this condition to the same
                    // database query instead of filtering in memory.
                    query = query.Where(row => row.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia);
                }

                return preenchePedidoScriptByPedidoBackground(query);
            }
            catch (System.Exception act)
            {
                throw Excecao.lancarExcecao(act, null);
            }
        }

        public List<SC_PedidoBalcaoAFaturar> getPedidoBalcaoAFaturarScript()
        {
            try
            {
                // Keeps orders with status "A", a positive amount to invoice, and either the
                // counter flag set or an IDTIPOPRAZO of 4 or more.
                IQueryable<PEDIDO> query = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes
                                           where (row.CODSTATUSMOV == "A") &&
                                           (row.VALORAFATURAR > 0) &&
                                           (row.ISBALCAO == true || row.IDTIPOPRAZO >= 4 || row.IDTIPOPRAZO >= 5)
                                           select row;
                return preenchePedidoBalcaoAFaturarScriptByPedido(query);
            }
            catch (System.Exception act)
            {
                throw Excecao.lancarExcecao(act, null);
            }
        }

        public SC_PedidoBalcaoAFaturar getPedidoBalcaoAFaturarScriptByIdPed(int idPed)
        {
            try
            {
                IQueryable<PEDIDO> query = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes
                                           where (row.IDPED == idPed)
                                           select row;
                // Yields null when no order has this id.
                return preenchePedidoBalcaoAFaturarScriptByPedido(query).FirstOrDefault();
            }
            catch (System.Exception act)
            {
                throw Excecao.lancarExcecao(act, null);
            }
        }
    }
}
