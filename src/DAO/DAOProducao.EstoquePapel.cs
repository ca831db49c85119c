/*
 * Builds the rows of the paper-stock chart: it filters order items by production status, company
 * and product class, weighs the quantity each still needs to produce, and groups that weight by
 * width and paper grammage into per-status totals. Each group also gets a separately summed weight
 * from budget items with the same grammage and width.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {       
        #region GRAFICO ESTOQUE PAPEL

        /// <summary>
        /// Only order items whose PEDIDO.IDEMP is in listaIdEmp are counted; an empty list gives an
        /// empty result.
        /// </summary>
        public List<SC_EstoquePapel> getEstoquePapelByTodos(List<int> listaIdEmp)
        {
            // Any error raised while building or running the query, including in ToList, is caught
            // below.
            try
            {
                // PESOAPRODUZIR is PESOLIQUIDO times the quantity still to produce, with nulls
                // read as 0; for example 2.5 × (100 − 40) gives 150, and producing more than
                // ordered gives a negative weight that lowers the sums. "G" and "F" rows go to
                // DESIGN, "H" rows split on IDSTATUSPROD into AVALIDAR (0) and APROGRAMAR (1 or
                // more), and "J" rows go to EMPRODUCAO. TOTAL sums all four codes, so "H" rows
                // matching neither IDSTATUSPROD test count only there. ORCAMENTO ignores
                // listaIdEmp and IDPAPEL, matching on grammage and width alone.
                var queryable = ConexaoEntity.uNIPRODEntities.PEDIDOITEMs.Where(row => (row.CODSTATUSPROD == "G" || row.CODSTATUSPROD == "H" || row.CODSTATUSPROD == "J" || row.CODSTATUSPROD == "F") && row.PEDIDO.STATUSMOV.RELCANCELADO == 0 && row.PEDIDO.CODSTATUSMOV != "R" && listaIdEmp.Contains(row.PEDIDO.IDEMP) && row.PRODUTO.IDCLASSE != 9 && row.PRODUTO.IDCLASSE != 10).
                Select(row => new
                {
                    row.PRODUTO.LARGURA,
                    row.PRODUTO.IDPAPEL,
                    row.PRODUTO.IDPAPELGRAMATURA,
                    DESCPAPELGRAMATURA = row.PRODUTO.PRODPAPELGRAMATURA.DESCRICAO,
                    PESOLIQUIDO = (row.PRODUTO.PESOLIQUIDO == null) ? 0 : row.PRODUTO.PESOLIQUIDO,
                    QUANTIDADE = (row.QUANTIDADE == null) ? 0 : row.QUANTIDADE,
                    QUANTPRODUZIDA = (row.QUANTPRODUZIDA == null) ? 0 : row.QUANTPRODUZIDA,
                    row.CODSTATUSPROD,
                    row.PEDIDO.IDSTATUSPROD,
                }).
                Select(row => new
                {
                    row.LARGURA,
                    row.IDPAPEL,
                    row.IDPAPELGRAMATURA,
                    row.DESCPAPELGRAMATURA,
                    PESOAPRODUZIR = (row.PESOLIQUIDO * (row.QUANTIDADE - row.QUANTPRODUZIDA)),
                    row.CODSTATUSPROD,
                    row.IDSTATUSPROD,
                }).
                GroupBy(row => new
                {
                    row.LARGURA,
                    row.IDPAPEL,
                    row.IDPAPELGRAMATURA,
                    row.DESCPAPELGRAMATURA,
                }).Select(grupo => new
                {
                    grupo.Key.IDPAPEL,
                    grupo.Key.IDPAPELGRAMATURA,
                    grupo.Key.LARGURA,
                    grupo.Key.DESCPAPELGRAMATURA,
                    DESIGN = grupo.Where(row => row.CODSTATUSPROD == "G" || row.CODSTATUSPROD == "F").Sum(row => row.PESOAPRODUZIR),
                    AVALIDAR = grupo.Where(row => row.CODSTATUSPROD == "H" && row.IDSTATUSPROD == 0).Sum(row => row.PESOAPRODUZIR),
                    APROGRAMAR = grupo.Where(row => row.CODSTATUSPROD == "H" && row.IDSTATUSPROD >= 1).Sum(row => row.PESOAPRODUZIR),
                    EMPRODUCAO = grupo.Where(row => row.CODSTATUSPROD == "J").Sum(row => row.PESOAPRODUZIR),
                    TOTAL = grupo.Where(row => row.CODSTATUSPROD == "G" || row.CODSTATUSPROD == "H" || row.CODSTATUSPROD == "J" || row.CODSTATUSPROD == "F").Sum(row => row.PESOAPRODUZIR),
                    ORCAMENTO = ConexaoEntity.uNIPRODEntities.ORCAMENTOITEM.Where(orc => 
                              orc.PRODUTO.IDPAPELGRAMATURA == grupo.Key.IDPAPELGRAMATURA && 
                              orc.PRODUTO.LARGURA == grupo.Key.LARGURA &&
                              (orc.PRODUTO.IDCLASSE == 1 || orc.PRODUTO.IDCLASSE == 3 || orc.PRODUTO.IDCLASSE == 5) &&
                              orc.ORCAMENTO.CODSTATUSMOV == "A" && orc.ORCAMENTO.ISADIANTAMENTO==true).
                                Sum(orc => orc.QUANTIDADE * orc.PRODUTO.PESOLIQUIDO)
                }).
                Select(grupo => new SC_EstoquePapel
                {
                    IDPAPEL = grupo.IDPAPEL,
                    IDPAPELGRAMATURA = grupo.IDPAPELGRAMATURA,
                    LARGURA = grupo.LARGURA,
                    DESCPAPELGRAMATURA = grupo.DESCPAPELGRAMATURA,
                    DESIGN = grupo.DESIGN == null ? 0 : grupo.DESIGN,
                    AVALIDAR = grupo.AVALIDAR == null ? 0 : grupo.AVALIDAR,
                    APROGRAMAR = grupo.APROGRAMAR == null ? 0 : grupo.APROGRAMAR,
                    EMPRODUCAO = grupo.EMPRODUCAO == null ? 0 : grupo.EMPRODUCAO,
                    TOTAL = grupo.TOTAL == null ? 0 : grupo.TOTAL,
                    ORCAMENTO = grupo.ORCAMENTO == null ? 0 : grupo.ORCAMENTO,
                }).ToList();

                // Every null sum has already been turned into 0, so callers can add the values
                // without null checks.
                return queryable;
            }
            catch (Exception ex)
            {
                // The caught exception goes to Excecao.lancarExcecaoInnerException, and whatever
                // that returns is thrown in its place.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        #endregion
    }
}
