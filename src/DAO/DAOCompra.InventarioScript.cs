/*
 * Builds the inventory rows of one company for a date range. It starts from inventoriable products
 * with COMPRAVENDA 0 or 2 and attaches their INVENTARIO records for that company, plus the
 * quantity and net cost of homologated, non-cancelled purchase note items delivered in the range.
 * It then flattens to one row per inventory record, filters by apuração state according to
 * isConsulta, and groups into SC_Inventario. Outside a consulta it also appends active products
 * that ended up with no row, giving them zero balances and their period entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOCompra
    {
        /// <summary>
        /// dataInicio and dataFinal are both inclusive bounds on DATAENTREGAREAL, and idEmp
        /// restricts both the inventory records and the purchase notes.
        /// </summary>
        private List<CamadaDados.Modelos.SC_Inventario> preencherInventarioScript(DateTime dataInicio, DateTime dataFinal, int idEmp, bool isConsulta)
        {
            try
            {
                // _prods is not materialized here, so it is enumerated again by the new-products
                // step below; each product carries its inventory query and its note items already
                // turned into a list.
                var _prods = from row in ConexaoEntity.uNIPRODEntities.PRODUTOes
                             where (row.ISINVENTARIAVEL == true && (row.COMPRAVENDA == 0 || row.COMPRAVENDA == 2))
                             select new // Nota: Comparado com VB6, onde nao tem produtos inventariaveis e inativos.
                             {
                                 IDPROD = row.IDPROD,
                                 CODIGOPROD = row.CODIGOPROD,
                                 NOMEFANTASIA = row.NOMEFANTASIA,
                                 CODUND = row.CODUND,
                                 IDPAPELGRAMATURA = row.IDPAPELGRAMATURA,
                                 IDCATEGORIA = row.IDCATEGORIA,
                                 ATIVO = row.ATIVO,
                                 DESCCATEGORIA = row.PRODCATEGORIA.DESCRICAO,
                                 LISTAINVENTARIO = (from inv in ConexaoEntity.uNIPRODEntities.INVENTARIO where inv.IDPRD == row.IDPROD && inv.IDEMP == (int?)idEmp select inv),
                                 LISTANOTACOMPRAITEM = (from notaItem in ConexaoEntity.uNIPRODEntities.NOTACOMPRAITEM
                                                        where (notaItem.IDPROD == row.IDPROD && notaItem.NOTACOMPRA.ISHOMOLOGADO == true
                                                        && notaItem.NOTACOMPRA.STATUSMOV.RELCANCELADO == 0
                                                        && notaItem.NOTACOMPRA.DATAENTREGAREAL >= dataInicio && notaItem.NOTACOMPRA.DATAENTREGAREAL <= dataFinal
                                                        && notaItem.NOTACOMPRA.IDEMP == idEmp)
                                                        select new
                                                        {
                                                            // A null converted quantity counts as 0, so such an
                                                            // item adds nothing to ENTRADASKG.
                                                            QUANTIDADE = (notaItem.QUANTIDADECONVERTIDA ?? 0.0M),
                                                            CUSTOCOMFRETE = (((((((((notaItem.QUANTIDADECONVERTIDA ?? 0.0M) * (notaItem.PRECOUNITARIOCONVERTIDA ?? 0.0M))
                                                                                - (notaItem.VALORDESCONTO ?? 0.0M))
                                                                                - (notaItem.VALORICMS ?? 0.0M))
                                                                                - (notaItem.VALORPIS ?? 0.0M))
                                                                                - (notaItem.VALORCOFINS ?? 0.0M))
                                                                                + (notaItem.VALORFRETE ?? 0.0M))
                                                                                + (notaItem.VALORCTRC ?? 0.0M)))
                                                        }).ToList()
                             };

                // Cross join over the inventory records: a product with no record for idEmp yields
                // no row here, and a product with two records yields two rows that share the same
                // note item list.
                var _invScript = (from prod in _prods
                                  from inv in prod.LISTAINVENTARIO
                                  select new
                                  {
                                      IDPROD = prod.IDPROD,
                                      CODIGOPROD = prod.CODIGOPROD,
                                      NOMEFANTASIA = prod.NOMEFANTASIA,
                                      CODUND = prod.CODUND,
                                      IDPAPELGRAMATURA = prod.IDPAPELGRAMATURA,
                                      IDCATEGORIA = prod.IDCATEGORIA,
                                      DESCCATEGORIA = prod.DESCCATEGORIA,
                                      INVENTARIO = inv,
                                      INVENTARIOAPURACAO = inv.INVENTARIOAPURACAO,
                                      LISTANOTACOMPRAITEM = prod.LISTANOTACOMPRAITEM
                                  }).ToList();

                // Caso não seja Consulta, mostrar igual ao VB6, i.e. mostrar apenas os que não estão confirmados.
                if (isConsulta)
                {
                    // A consulta keeps only inventory records already linked to an apuração.
                    _invScript = (from row in _invScript
                                  where row.INVENTARIOAPURACAO != null
                                  select row).ToList();
                }
                else
                {
                    _invScript = _invScript.FindAll(row => // O Find All já volta uma nova lista.
                    {
                        // GetValueOrDefault turns a null CONFIRMADO into 0, so rows with no
                        // apuração or with CONFIRMADO null, 0 or 1 stay. A row with CONFIRMADO 2
                        // is dropped.
                        return ((row.INVENTARIOAPURACAO == null) || (row.INVENTARIOAPURACAO.CONFIRMADO.GetValueOrDefault() <= 1));
                    });
                }

                // The key includes the apuração id and status, so one product can give several
                // SC_Inventario rows when its records point to different apurações or when some
                // have none.
                List<CamadaDados.Modelos.SC_Inventario> _lstRetorno = (from row in _invScript
                                                                       group row by new
                                                                       {
                                                                           row.IDPROD,
                                                                           row.CODIGOPROD,
                                                                           row.NOMEFANTASIA,
                                                                           row.CODUND,
                                                                           row.IDPAPELGRAMATURA,
                                                                           row.IDCATEGORIA,
                                                                           row.DESCCATEGORIA,
                                                                           IDAPURACAO = row.INVENTARIOAPURACAO?.IDAPURACAO,
                                                                           CONFIRMADO = row.INVENTARIOAPURACAO?.CONFIRMADO,
                                                                           DESCCONFIRMADO = row.INVENTARIOAPURACAO?.INVENTARIOAPURACAOSTATUS?.DESCRICAO,
                                                                       } into grupo
                                                                       select new CamadaDados.Modelos.SC_Inventario
                                                                       {
                                                                           IDPROD = grupo.Key.IDPROD,
                                                                           CODIGOPROD = grupo.Key.CODIGOPROD,
                                                                           NOMEFANTASIAPRODUTO = grupo.Key.NOMEFANTASIA,
                                                                           CODUND = grupo.Key.CODUND.Trim(),
                                                                           IDPAPELGRAMATURA = grupo.Key.IDPAPELGRAMATURA,
                                                                           IDCATEGORIA = grupo.Key.IDCATEGORIA,
                                                                           DESCCATEGORIA = grupo.Key.DESCCATEGORIA,
                                                                           IDAPURACAO = grupo.Key.IDAPURACAO,
                                                                           CONFIRMADO = grupo.Key.CONFIRMADO,
                                                                           DESCCONFIRMADO = grupo.Key.DESCCONFIRMADO,
                                                                           SALDOINICIALKG = (from row in grupo select row.INVENTARIO.SALDOINICIAL ?? 0.0M).Sum(),
                                                                           SALDOINICIALRSKG = (from row in grupo select row.INVENTARIO.PRECOMEDIO ?? 0.0M).Average(),
                                                                           ENTRADASKG = (from item in grupo.First().LISTANOTACOMPRAITEM
                                                                                         select item.QUANTIDADE).Sum(),
                                                                           ENTRADASRS = (from item in grupo.First().LISTANOTACOMPRAITEM
                                                                                         select item.CUSTOCOMFRETE).Sum(),
                                                                           FINALKG = (grupo.First().INVENTARIOAPURACAO != null ?
                                                                                      grupo.First().INVENTARIOAPURACAO.QUANTFINAL.GetValueOrDefault() : 0.0M)
                                                                       }).ToList();

                // New, never-inventoried products are offered only outside a consulta, so they can
                // be entered.
                if (!isConsulta)
                {
                    // Product ids already returned; a product whose records were all filtered out
                    // above is not here and can be re-added below.
                    List<int> listaJaExiste = (from r in _lstRetorno select r.IDPROD).ToList();

                    // Only active products not yet in the list are taken. Count is run over the
                    // whole id list for each product, and ToList materializes the products before
                    // projecting.
                    var _lstNovos = from row in _prods.Where(prod => prod.ATIVO == true
                                    && (listaJaExiste.Count(idProd => idProd == prod.IDPROD) == 0)).ToList() // Não está na lista que vem do banco.
                                    select new CamadaDados.Modelos.SC_Inventario
                                    {
                                        // These rows have no apuração and zero initial and final
                                        // balances, but still get their period entries from the
                                        // notes.
                                        IDPROD = row.IDPROD,
                                        CODIGOPROD = row.CODIGOPROD,
                                        NOMEFANTASIAPRODUTO = row.NOMEFANTASIA,
                                        CODUND = row.CODUND.Trim(),
                                        IDPAPELGRAMATURA = row.IDPAPELGRAMATURA,
                                        IDCATEGORIA = row.IDCATEGORIA,
                                        DESCCATEGORIA = row.DESCCATEGORIA,
                                        IDAPURACAO = null,
                                        CONFIRMADO = null,
                                        DESCCONFIRMADO = null,
                                        SALDOINICIALKG = decimal.Zero,
                                        SALDOINICIALRSKG = decimal.Zero,
                                        ENTRADASKG = (from row2 in row.LISTANOTACOMPRAITEM select row2.QUANTIDADE).Sum(),
                                        ENTRADASRS = (from row2 in row.LISTANOTACOMPRAITEM select row2.CUSTOCOMFRETE).Sum(),
                                        FINALKG = decimal.Zero
                                    };

                    // New products are appended after the grouped rows, so existing inventory rows
                    // come first in the result.
                    _lstRetorno.AddRange(_lstNovos);
                }

                return _lstRetorno;
            }
            catch (Exception ex)
            {
                // Any failure in the queries or projections is rethrown through
                // Excecao.lancarExcecaoInnerException instead of propagating as is.
                throw CamadaDados.Excecao.lancarExcecaoInnerException(ex, null);
            }
        }    
    }
}
