/*
 * Builds an unexecuted query of order items with production status "H" and edition other than -1,
 * excluding product classes 2 and 6 and orders that are cancelled, in status "R", or with
 * production status 5 or not positive.
 */
using System;
using System.Linq;
using System.Linq.Expressions;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        private IQueryable<PEDIDOITEM> consultarPedidoitemByClicheSeparar() {
            
            try {
                return from row in ConexaoEntity.uNIPRODEntities.PEDIDOITEMs
                       where ((row.PRODUTO.IDCLASSE != 2) && (row.PRODUTO.IDCLASSE != 6)) 
                        && row.CODSTATUSPROD == "H" 
                        && row.PEDIDO.STATUSMOV.RELCANCELADO == 0 
                        && row.PEDIDO.CODSTATUSMOV != "R" 
                        && row.PEDIDO.IDSTATUSPROD != 5 
                        && row.PEDIDO.IDSTATUSPROD > 0 
                        && row.IDEDICAO != -1
                       select row;
            }
            catch (Exception r) {
                // The query runs only when enumerated, so errors raised while the caller iterates
                // bypass this wrapper.
                throw (Excecao.lancarExcecao(r, null));
            }
        }
    }
}
