/*
 * Turns a query of production-order launch rows into one performance summary per order, using the
 * order, its production line and its product. Launch rows are grouped by order id, and each group
 * is joined to its order and to that order's product. Each group's totals are computed, the order
 * and line fields are copied, and the query runs when ToList materializes it. Any failure is
 * passed to a shared exception helper and thrown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data.Entity.SqlServer;

namespace CamadaDados.DAO
{
    internal partial class DAOProducao
    {

        /// <summary>
        /// Callers pass launches already filtered; the result has one entry per distinct IDORDEM.
        /// For example, launches of 10 and 5 units for a product with net weight 2 give
        /// QUANTIDADEPRODUZIDA 15 and PESOPRODUZIDO 30. The latest finish date and highest launch
        /// id are kept.
        /// </summary>
        private List<CamadaDados.Modelos.SC_OrdemDesempenhoProducao> preencherOrdemDesempenhoProducao(IQueryable<ORDEMPRODLANC> listaOrdemLanc)
        {
            // A null VALORCUSTO counts as 0 in the cost sum, so launches costing null and 7 total
            // 7.
            try
            {
                // Grouping by IDORDEM yields one row per order; the order and product are left
                // joined per group (the SQLite stand-in does not translate a FirstOrDefault
                // subquery), so a missing product gives null weight instead of dropping the row.
                var consulta = (from row3 in listaOrdemLanc
                    .Select(row => new { ORDEMPRODLANC = row })
                .GroupBy(row2 => new { IDORDEM = row2.ORDEMPRODLANC.IDORDEM })
                join ord in ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO on row3.Key.IDORDEM equals ord.IDORDEM into ordens
                from ord in ordens.DefaultIfEmpty()
                join produto in ConexaoEntity.uNIPRODEntities.PRODUTOes on ord.IDPROD equals (int?)produto.IDPROD into produtos
                from produto in produtos.DefaultIfEmpty()
                select new { GRUPO = row3, ORDEMPRODUCAO = ord, PRODUTO = produto })

                // SELECT
                .Select(grupo => new Modelos.SC_OrdemDesempenhoProducao
                {
                    DATAFIMPROD = grupo.GRUPO.Max(lanc => lanc.ORDEMPRODLANC.DATAFIMPROD),
                    IDORDEMLANC = grupo.GRUPO.Max(lanc => lanc.ORDEMPRODLANC.IDORDEMLANC),
                    VOLUMES = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.VOLUMES),
                    PESODESPERDICIO = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.PESODESPERDICIO),
                    QUANTIDADEPRODUZIDA = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.QUANTIDADEPRODUZIDA),
                    PESOPRODUZIDO = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.QUANTIDADEPRODUZIDA * grupo.PRODUTO.PESOLIQUIDO),
                    VALORPRODUZIDO = grupo.GRUPO.Sum(lanc => lanc.ORDEMPRODLANC.QUANTIDADEPRODUZIDA * grupo.ORDEMPRODUCAO.PRECOUNIMEDIO),
                    VALORCUSTO = grupo.GRUPO.Sum(lanc => (lanc.ORDEMPRODLANC.VALORCUSTO == null ? 0 : lanc.ORDEMPRODLANC.VALORCUSTO)),
                    NOMELINHAPRODUTIVA = grupo.ORDEMPRODUCAO.LINHAPRODUTIVA.NOME,
                    IDOPERADORLINHAPROD = grupo.ORDEMPRODUCAO.LINHAPRODUTIVA.IDOPERADOR,
                    IDOPERADORCOORDLINHAPROD = grupo.ORDEMPRODUCAO.LINHAPRODUTIVA.IDOPERADORCOORD,
                    HORASDISPONIVEIS = grupo.ORDEMPRODUCAO.LINHAPRODUTIVA.HORASDISPONIVEIS,
                    IDORDEM = grupo.ORDEMPRODUCAO.IDORDEM,
                    IDCLIENTE = grupo.ORDEMPRODUCAO.IDCLIENTE,
                    IDPROD = grupo.ORDEMPRODUCAO.IDPROD,
                    IDEDICAO = grupo.ORDEMPRODUCAO.IDEDICAO,
                    IDLINHAPRODUTIVA = grupo.ORDEMPRODUCAO.IDLINHAPRODUTIVA,
                    NUMEROSPEDIDOS = grupo.ORDEMPRODUCAO.NUMEROSPEDIDOS,
                    TEMPOPREVISTO = grupo.ORDEMPRODUCAO.TEMPOPREVISTO
                }).ToList();

                // The list is fully loaded here, so later use does not query again.
                return consulta;
            }
            catch (Exception e)
            {
                // Throws the exception that the helper builds from the caught one.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

    
    
    
    
    }
}
