using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Pedidos personalizados a faturar: em aberto ("A"), com valor a faturar, e fora da lista de
        /// balcão de getPedidoBalcaoAFaturarScript (não são de balcão nem têm tipo de prazo 4 ou
        /// mais), de modo que um pedido aparece numa lista só.
        /// </summary>
        public List<SC_PedidoPersonalizadoAFaturar> getPedidoPersonalizadoAFaturarScript()
        {
            try
            {
                IQueryable<PEDIDO> query = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes
                                           where (row.CODSTATUSMOV == "A") &&
                                           (row.VALORAFATURAR > 0) &&
                                           (row.ISBALCAO == false && !(row.IDTIPOPRAZO >= 4))
                                           select row;
                return preenchePedidoPersonalizadoAFaturarScriptByPedido(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O pedido pelo id, sem os filtros da lista; nulo quando não existe.
        /// </summary>
        public SC_PedidoPersonalizadoAFaturar getPedidoPersonalizadoAFaturarScriptByIdPed(int idPed)
        {
            try
            {
                IQueryable<PEDIDO> query = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes
                                           where (row.IDPED == idPed)
                                           select row;
                return preenchePedidoPersonalizadoAFaturarScriptByPedido(query).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
