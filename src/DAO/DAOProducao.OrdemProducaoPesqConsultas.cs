/*
 * Builds LINQ queries over the ORDEMPRODLANC rows of the shared Entity Framework context and
 * passes each query to preencherOrdemProducaoPesq to produce the result list. One method filters
 * by client through ORDEMPRODUCAO, the other by a DATAFIMPROD range. Exceptions are wrapped by
 * Excecao.lancarExcecao and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        public List<SC_OrdemProducaoPesq> getOrdemProducaoPesqByIdCliente(int idCliente)
        {
            try
            {
                // A launch row qualifies when at least one ORDEMPRODUCAO row shares its IDORDEM
                // and has the given client, compared as int?.
                var queryOrd = from row in ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC
                               where ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.Count(ord => ord.IDORDEM == row.IDORDEM && ord.IDCLIENTE == (int?)idCliente) > 0
                               select row;
                return preencherOrdemProducaoPesq(queryOrd);
            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }
        public List<SC_OrdemProducaoPesq> getOrdemProducaoPesqByPeriodo(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                // Both bounds are inclusive, and the time part counts, so a dataFim at midnight
                // excludes rows finishing later that day.
                var queryOrd = from row in ConexaoEntity.uNIPRODEntities.ORDEMPRODLANC
                               where row.DATAFIMPROD >= dataInicio
                               && row.DATAFIMPROD <= dataFim
                               select row;
                return  preencherOrdemProducaoPesq(queryOrd);

            }
            catch (Exception excecao)
            {
                throw Excecao.lancarExcecao(excecao);
            }
        }
    }
}
