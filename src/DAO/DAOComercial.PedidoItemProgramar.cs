/*
 * Two lookups each build an IQueryable<PEDIDOITEM> and hand it to preencherPedidoItemProgramar,
 * which produces the returned list. Any exception is passed to Excecao.lancarExcecao and its
 * result is thrown.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        public List<SC_PedidoItemProgramar> getPedidoItemProgramarByAProgramar(int idCentroCusto)
        {
            try
            {
                // Keeps items with status "H" in the given cost center, on orders with
                // RELCANCELADO 0, IDSTATUSPROD of at least 1 and CODSTATUSMOV other than "R",
                // whose edition is not -1 and has no destination with edition -1.
                IQueryable<PEDIDOITEM> busca = ConexaoEntity.
                    criarInstanciaUNIPRODEntities().PEDIDOITEMs.Where(row => row.CODSTATUSPROD == "H" &&
                    row.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
                    row.PEDIDO.IDSTATUSPROD >= 1 &&
                    row.PEDIDO.CODSTATUSMOV != "R" &&
                    row.PRODUTO.IDCENTROCUSTO == idCentroCusto &&
                    row.IDEDICAO != -1
                    && row.EDICAO.EDICAODESTINO.Count(dest => dest.IDEDICAO == -1) == 0);

                // The Where only builds a deferred query, so it runs inside
                // preencherPedidoItemProgramar and database errors are caught below.
                return preencherPedidoItemProgramar(busca);



            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_PedidoItemProgramar> getPedidoItemProgramarByClicheSeparar()
        {
            try
            {
                // Unlike the lookup above, this one takes no cost center and gets its filter from
                // consultarPedidoitemByClicheSeparar.
                IQueryable<PEDIDOITEM> busca = consultarPedidoitemByClicheSeparar();
                return preencherPedidoItemProgramar(busca);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

    }
}
