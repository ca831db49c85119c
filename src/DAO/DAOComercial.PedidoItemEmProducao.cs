/*
 * Fetches order items with a given production status, narrowed to one cost center in the query and
 * to one production line after the items are built by preencherPedidoItemEmProducao.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        public List<SC_PedidoItemEmProducao> getPedidoItemEmProducaoByEmProducao(String codStatusProd, int idCentroCusto, int idLinhaProdutiva)
        {
            try
            {
                // Passing -1 for idCentroCusto turns off the cost-center condition, so items from
                // every cost center match.
                IQueryable<PEDIDOITEM> pedidoItensQueryable = from row in ConexaoEntity.uNIPRODEntities.PEDIDOITEMs
                                                              where ( row.CODSTATUSPROD == codStatusProd
                                                              && (idCentroCusto == -1 || row.PRODUTO.IDCENTROCUSTO == idCentroCusto))
                                                              select row;

                var results = preencherPedidoItemEmProducao(pedidoItensQueryable);

                // The production-line filter runs in memory on the built objects; -1 keeps every
                // item, and no match gives an empty list.
                return results.FindAll(row => (idLinhaProdutiva == -1 || row.IDLINHAPRODUTIVA == idLinhaProdutiva));

            }
            catch (Exception e)
            {
                // Any failure is passed to Excecao.lancarExcecao, and the exception it returns is
                // thrown instead.
                throw Excecao.lancarExcecao(e);
            }

        }
    }
}
