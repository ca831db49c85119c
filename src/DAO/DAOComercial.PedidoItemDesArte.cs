/*
 * Builds LINQ queries over order items and passes each one to a fill helper that turns the matched
 * rows into result lists. The first four methods form two pairs. One pair keeps items in
 * production status F or G whose edition id is not -1 and whose edition has no destination with
 * edition id -1, filtered by cost center. The other pair selects the opposite edition case for
 * commercial, non-counter product classes. Each pair has a variant that adds a lower bound on the
 * order issue date, and a fifth method reads FATURARHOJE rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Passing -1 for idCentroCusto matches any product with a non-null cost center, while 5
        /// matches only IDCENTROCUSTO 5. Orders whose RELCANCELADO is not 0 are excluded.
        /// </summary>
        public List<SC_PedidoItemDesArte> getPedidoItemDesArteByDesArte(int idCentroCusto)
        {
            try
            {

                // LINQ builds this query lazily, so the database is queried only when the result
                // is enumerated.
                var query = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOITEMs
                            where
                            (row.CODSTATUSPROD == "F" ||
                            row.CODSTATUSPROD == "G") &&
                            row.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
                            row.IDEDICAO != -1 &&
                            row.EDICAO.EDICAODESTINO.Where(dest => dest.IDEDICAO == -1).Count() == 0 &&
                            ((idCentroCusto == -1 && row.PRODUTO.IDCENTROCUSTO != null) || row.PRODUTO.IDCENTROCUSTO == idCentroCusto)
                            select row;

                return preencherPedidoItemDesArte(query);
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }

        public List<SC_PedidoItemDesArte> getPedidoItemDesArteByDesArteDataInicial(int idCentroCusto,DateTime dataInicial)
        {

            try
            {
                // Applies the same filters as getPedidoItemDesArteByDesArte, plus an inclusive
                // date bound: an order issued exactly at dataInicial is kept.
                var query = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOITEMs
                            where (row.CODSTATUSPROD == "F" ||
                                   row.CODSTATUSPROD == "G") &&
row.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
row.IDEDICAO != -1 &&
row.EDICAO.EDICAODESTINO.Where(dest => dest.IDEDICAO == -1).Count() == 0 &&
 ((idCentroCusto == -1 && row.PRODUTO.IDCENTROCUSTO != null) || row.PRODUTO.IDCENTROCUSTO == idCentroCusto) &&
 row.PEDIDO.DATAEMISSAO >= dataInicial // adicionado para filtrar por data de emição, pois a quantidade de dados aumentaram muito e estava quase chegando no limite do banco de dados
select row;

                return preencherPedidoItemDesArte(query);
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }

        public List<SC_PedidoItemDesArte> getPedidoItemDesArteBySemEdicao()
        {

            try
            {
                // Keeps an item when its edition id is -1 or when any destination of its edition
                // has edition id -1, which is the complement of the DesArte edition test.
                // Production status is not checked here.
                var query = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOITEMs
                            where
                                row.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
                                row.PRODUTO.PRODCLASSE.ISCOMERCIAL == true &&
                                row.PRODUTO.PRODCLASSE.ISBALCAO == false &&
                            (                            
                            row.IDEDICAO == -1 || row.EDICAO.EDICAODESTINO.Where(dest => dest.IDEDICAO == -1).Count() > 0
			)
                            select row;

                return preencherPedidoItemDesArte(query);

            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }

        public List<SC_PedidoItemDesArte> getPedidoItemDesArteBySemEdicaoDataInicial(DateTime dataInicial)
        {
                        try
            {

                // Applies the same filters as getPedidoItemDesArteBySemEdicao, plus an inclusive
                // lower bound on the order issue date.
                var query = from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PEDIDOITEMs
                            where row.PEDIDO.DATAEMISSAO >= dataInicial && //adicionado para filtrar por data de emição, pois a quantidade de dados aumentaram muito e estava quase chegando no limite do banco de dados
                                row.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
                                row.PRODUTO.PRODCLASSE.ISCOMERCIAL == true &&
                                row.PRODUTO.PRODCLASSE.ISBALCAO == false &&
                            (
                            row.IDEDICAO == -1 || row.EDICAO.EDICAODESTINO.Where(dest => dest.IDEDICAO == -1).Count() > 0
			    )
                            select row;

                return preencherPedidoItemDesArte(query);
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }

        public List<SC_PedidoItemEmbarcarHoje> getPedidoItemScriptEmbarcarHojeByFaturarHoje(DateTime dataInicio, DateTime dataFim, int idEmp)
        {
            try
            {

                // Both bounds are inclusive. If dataFim is at midnight, later times on that day
                // are left out. This query reads through the uNIPRODEntities member instead of
                // calling criarInstanciaUNIPRODEntities, and it filters on the order item's own
                // ISBALCAO and IDEMP.
                var query = from row in ConexaoEntity.uNIPRODEntities.FATURARHOJE
                            where
                                (row.DATAPROD >= dataInicio && row.DATAPROD <= dataFim) &&
                                    row.PEDIDOITEM.PEDIDO.STATUSMOV.RELCANCELADO == 0 &&
                                    row.PEDIDOITEM.ISBALCAO == false &&
                                    row.PEDIDOITEM.IDEMP == idEmp
                            select row;

                return preencherPedidoItemScriptEmbarcarHoje(query);
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e); }
        }
    }
}
