/*
 * Builds a stock-check list from rows of the stock view: rows are grouped per client, edition,
 * product and stock location, and only groups that are active or still hold stock are kept. Each
 * group's summed current balance seeds both the recorded and the counted balance. Each group also
 * gets the quantity still pending on unreceived requisition items. The query runs when ToList is
 * called.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOEstoque
    {
        /// <summary>
        /// Takes an unexecuted query, so the grouping, filter and requisition subquery can be
        /// translated as one query by the provider rather than run row by row in memory.
        /// </summary>
        private List<SC_EstoqueConferencia> preencherEstoqueConferenciaByEstoque(IQueryable<vwESTOQUE> listaEntity)
        {
            // Any failure during translation or execution, surfaced at ToList, is caught below.
            try
            {
                // A group is kept if edition and product are both true-active, or if its balance
                // is nonzero. For example, an inactive edition with balance 5 stays, and an
                // inactive edition with balance 0 is dropped. The requisition sum filters only by
                // product and edition, not by location, so every location of the same product and
                // edition shows the same pending total.
                return listaEntity
                          .GroupBy(
                                row =>
                                    new
                                    {
                                        row.NOMEFANTASIACLIENTE,
                                        row.IDEDICAO,
                                        row.IDARQUIVOEDICAO,
                                        row.NOMEEDICAO,
                                        row.ATIVOEDICAO,
                                        row.IDPROD,
                                        row.NOMEFANTASIAPRODUTO,
                                        row.MULTIPLO,
                                        row.IDCLASSE,
                                        row.PRODCLASSEDESC,
                                        row.ATIVOPRODUTO,
                                        row.IDSUBCATEGORIA,
                                        row.CODIGOPROD,
                                        row.PRODPAPELGRAMATURADESC,
                                        IDLOCALESTOQUE = row.LOCALESTOQUE
                                    }
                               )
                               .Where(grupo => (grupo.Key.ATIVOEDICAO == true
                                        && grupo.Key.ATIVOPRODUTO == true)
                                        || grupo.Sum(row => row.SALDOATUAL) != 0)
                               .Select(grupo => new SC_EstoqueConferencia()
                               {
                                   NOMEFANTASIACLIENTE = grupo.Key.NOMEFANTASIACLIENTE,
                                   IDEDICAO = grupo.Key.IDEDICAO,
                                   IDARQUIVOEDICAO = grupo.Key.IDARQUIVOEDICAO,
                                   NOMEEDICAO = grupo.Key.NOMEEDICAO,
                                   IDPROD = grupo.Key.IDPROD,
                                   NOMEFANTASIAPRODUTO = grupo.Key.NOMEFANTASIAPRODUTO,
                                   MULTIPLO = grupo.Key.MULTIPLO,
                                   IDCLASSE = grupo.Key.IDCLASSE,
                                   PRODCLASSEDESC = grupo.Key.PRODCLASSEDESC,
                                   IDSUBCATEGORIA = grupo.Key.IDSUBCATEGORIA,
                                   CODIGOPROD = grupo.Key.CODIGOPROD,
                                   PRODPAPELGRAMATURADESC = grupo.Key.PRODPAPELGRAMATURADESC,
                                   SALDO = grupo.Sum(row => row.SALDOATUAL),
                                   SALDOAPURADO = grupo.Sum(row => row.SALDOATUAL),
                                   IDLOCALESTOQUE = (int?)grupo.Key.IDLOCALESTOQUE,
                                   QUANTREQUISICAOPENDENTE = ConexaoEntity.uNIPRODEntities
                                                                .vwREQUISICAOITEM
                                                                .Where(reqItem => reqItem.IDPROD == (int?)grupo.Key.IDPROD
                                                                        && reqItem.IDEDICAO == (int?)grupo.Key.IDEDICAO
                                                                        && reqItem.ISRECEBIDO == (bool?)false)
                                                                .Sum(s => s.QUANTSOLICITADA)
                               }).ToList();
            }
            catch (Exception ex)
            {
                // The original exception is not rethrown. Callers receive whatever
                // Excecao.lancarExcecaoInnerException builds from it.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
