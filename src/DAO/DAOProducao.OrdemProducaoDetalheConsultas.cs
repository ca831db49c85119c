/*
 * Each public method builds an IQueryable<ORDEMPRODUCAO> filter on the shared
 * ConexaoEntity.uNIPRODEntities context and hands it to preencherOrdemProducaoDetalhe, whose list
 * of SC_OrdemProducaoDetalhe is returned. The filters select orders linked to an order item,
 * orders that are open or in progress for a date range or a product and edition, orders by
 * production line, and orders by cliché separation status. The cliché queries also exclude
 * finalized orders and TERCEIRIZADA products. Any exception is passed to Excecao.lancarExcecao and
 * the exception it returns is thrown.
 */
using CamadaDados.Modelos;
using System;
using System.Linq;


namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        /// <summary>
        /// ToList runs the ORDEMRELAC query at once and keeps the order IDs in memory. The
        /// ORDEMPRODUCAO filter then uses Contains as a membership test on that list. If the item
        /// has no relations, no order matches and the result comes from an empty query. An ID
        /// listed twice still matches its order only once.
        /// </summary>
        public System.Collections.Generic.List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByPedidoItem(int idPed, int idSeqItem)
        {
            try
            {
                // Lista de OPs relacionadas ao itens
                System.Collections.Generic.List<int> listaOrdemRelacAux = ConexaoEntity.uNIPRODEntities.ORDEMRELAC
                    .Where(relac => relac.IDPED == idPed && relac.NSEQITEM == idSeqItem).Select(row => row.IDORDEM).ToList();

                //OPs destes itens
                IQueryable<ORDEMPRODUCAO> ops = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.Where(row => listaOrdemRelacAux.Contains(row.IDORDEM));

                // The call sits inside the try, so exceptions it raises are also routed through
                // Excecao.lancarExcecao.
                return preencherOrdemProducaoDetalhe(ops);
            }
            catch (Exception ex)
            {
                // Whatever exception lancarExcecao returns is what the caller receives, in place
                // of the original.
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Both bounds are inclusive and compare the full DATAINICIOPROD value, time included. With
        /// dataFim at midnight, for example, orders starting later that day are left out. If
        /// dataInicio is after dataFim, nothing matches.
        /// </summary>
        public System.Collections.Generic.List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByEmAbertoPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                //OPs em Aberto
                IQueryable<ORDEMPRODUCAO> ops = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO
                    .Where(row => (row.IDSTATUSORDEM == (int)SC_OrdemProducao.Status.Aberta
                            || row.IDSTATUSORDEM == (int)SC_OrdemProducao.Status.Andamento)
                            && row.DATAINICIOPROD >= dataInicio && row.DATAINICIOPROD <= dataFim);

                return preencherOrdemProducaoDetalhe(ops);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }


        /// <summary>
        /// Only Aberta or Andamento orders are kept, and both the product and the edition must
        /// match.
        /// </summary>
        public System.Collections.Generic.List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByEmAbertoProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                //OPs em Aberto
                IQueryable<ORDEMPRODUCAO> ops = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO
                    .Where(row => (row.IDSTATUSORDEM == (int)SC_OrdemProducao.Status.Aberta
                            || row.IDSTATUSORDEM == (int)SC_OrdemProducao.Status.Andamento)
                            && row.IDPROD == idProd && row.IDEDICAO == idEdicao);

                return preencherOrdemProducaoDetalhe(ops);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Passing -1 as idLinhaProdutiva makes the second condition always true, so every
        /// production line is included. Orders with a null status are matched explicitly, alongside
        /// those whose status is below 2.
        /// </summary>
        public System.Collections.Generic.List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByEmAbertoLinhaProd(int idLinhaProdutiva)
        {
            try
            {
                //OPs com status menor que 2 ou sem status
                IQueryable<ORDEMPRODUCAO> ops = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO
                    .Where(row => (row.IDSTATUSORDEM < 2 || row.IDSTATUSORDEM == null)
                        && (row.IDLINHAPRODUTIVA == idLinhaProdutiva || idLinhaProdutiva == -1));

                return preencherOrdemProducaoDetalhe(ops);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// The subquery's Count() &gt; 0 works as an existence test. An order is kept only if a
        /// PRODUTO row with its IDPROD exists whose IDCLASSE is not TERCEIRIZADA. For example, an
        /// order whose product is TERCEIRIZADA, or whose product row is missing, counts 0 and is
        /// dropped.
        /// </summary>
        public System.Collections.Generic.List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByControleSylerel(int idStatusSepCliche)
        {
            try
            {
                // OPs com separação de clichê atendendo os parametros especificados
                //Status não finalizado
                var ops = from row in ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO
                          where row.IDSTATUSSEPCLICHE == idStatusSepCliche
                          && row.IDSTATUSORDEM != (int)SC_OrdemProducao.Status.Finalizada
                          && (
                              ((from prod in ConexaoEntity.uNIPRODEntities.PRODUTOes
                                where prod.IDPROD == row.IDPROD
                                      && prod.IDCLASSE != ClasseProduto.TERCEIRIZADA
                                select prod).Count() > 0)
                          )
                          select row;

                return preencherOrdemProducaoDetalhe(ops);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }

        /// <summary>
        /// Same filter as getOrdemProducaoDetalhesByControleSylerel, plus DATARECEBIMENTOCYREL within
        /// both bounds inclusive. A null receipt date never matches, and a time part in
        /// dataRecebimentoFim decides whether later entries on that last day are kept.
        /// </summary>
        public System.Collections.Generic.List<SC_OrdemProducaoDetalhe> getOrdemProducaoDetalhesByStatusSeparacaoPeridodo(int idStatusSepCliche, DateTime dataRecebimentoInicio, DateTime dataRecebimentoFim)
        {
            // The receipt-date bounds are joined by AND inside the same group as the product test,
            // so that grouping does not change which rows match.
            try
            { 
                // OPs com separação de clichê atendendo os parametros especificados
                //Status não finalizado
                var ops = from row in ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO
                          where row.IDSTATUSSEPCLICHE == idStatusSepCliche
                          && row.IDSTATUSORDEM != (int)SC_OrdemProducao.Status.Finalizada
                          && (
                              ((from prod in ConexaoEntity.uNIPRODEntities.PRODUTOes
                                where prod.IDPROD == row.IDPROD
                                      && prod.IDCLASSE != ClasseProduto.TERCEIRIZADA
                                select prod).Count() > 0)
                              && row.DATARECEBIMENTOCYREL >= dataRecebimentoInicio && row.DATARECEBIMENTOCYREL <= dataRecebimentoFim
                          )
                          select row;


                return preencherOrdemProducaoDetalhe(ops);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }

        }
    }
}
