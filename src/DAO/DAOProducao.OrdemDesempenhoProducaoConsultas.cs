/*
 * Selects the ORDEMPRODLANC rows whose production end date falls on the given calendar day and
 * converts them into SC_OrdemDesempenhoProducao objects through preencherOrdemDesempenhoProducao.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        public List<SC_OrdemDesempenhoProducao> getOrdemDesempenhoProducaoByDataFimProd(DateTime dataFimProd)
        {
            try
            {
                // The time of day in dataFimProd is ignored, and the bounds cover that whole day
                // from midnight to 23:59:59.
                DateTime dataInicio = new DateTime(dataFimProd.Year, dataFimProd.Month, dataFimProd.Day, 00, 00, 00);
                DateTime dataFim = new DateTime(dataFimProd.Year, dataFimProd.Month, dataFimProd.Day, 23, 59, 59);

                // The query is not run here but when preencherOrdemDesempenhoProducao enumerates
                // it, so database errors are raised inside this try.
                var lista = (
                        from row in ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC
                        where (row.DATAFIMPROD >= dataInicio && row.DATAFIMPROD <= dataFim)
                        select row);

                return preencherOrdemDesempenhoProducao(lista);
            }
            catch (Exception exc)
            {
                // Throws the exception that Excecao.lancarExcecao returns for the caught error.
                throw Excecao.lancarExcecao(exc, null);
            }
        }
    }
}
