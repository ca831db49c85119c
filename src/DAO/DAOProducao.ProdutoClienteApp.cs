/*
 * Builds the product rows that the client app script receives, from active commercial products
 * priced for the MG region. The public method filters products and passes the unexecuted query,
 * together with the same context, to the private builder. The builder maps class, multiple and
 * price, then expands each counter (ISBALCAO) product into one row per edition held by a
 * qualifying client. Non-counter products are appended once each, without an edition. A counter
 * product with no qualifying edition yields no row at all.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        /// <summary>
        /// Returns edition rows first and then non-counter rows; the edition step queries the same
        /// context that it is given, so that context must stay usable until the method returns.
        /// </summary>
        private List<SC_ProdutoClienteApp> preencherProdutoScriptClienteApp(IQueryable<PRODUTO> listaProduto, UNIPRODEntities uNIPRODEntities)
        {
            // Any failure, including those in the per-product edition queries, is rethrown through
            // lancarExcecaoInnerException.
            try
            {
                List<SC_ProdutoClienteApp> listaEscritorio = new List<SC_ProdutoClienteApp>();

                // The first query is materialized by ToList, so ISBALCAO, MULTIPLOPROD and PRECO1
                // are fixed before edition expansion. Edition rows copy these values and keep
                // IDCLASSE already mapped.
                // The price is the product's row in the price table of the region holding MG (a
                // state belongs to one region), by left join: the SQLite stand-in does not
                // translate a FirstOrDefault subquery.
                var lista = (from row in listaProduto
                             join preco in uNIPRODEntities.TABELADEPRECOes.Where(preco => preco.REGIAOPRECO.ESTADOes.Count(estado => estado.SIGLA == "MG") > 0) on row.IDPROD equals preco.IDPRD into precos
                             from preco in precos.DefaultIfEmpty()
                             select new
                             {
                                 // In the mapping below, IDCLASSE 1 becomes 9 and other classes
                                 // pass through. Subcategory 8 overrides MULTIPLO: LARGURA 60
                                 // gives 16 and any other width gives 11. PRECO1 is 0 when the
                                 // joined FAIXA01 is null.
                                 IDPROD = row.IDPROD,
                                 IDCLASSE = row.IDCLASSE,
                                 IDSUBCATEGORIA = row.IDSUBCATEGORIA,
                                 ISBALCAO = row.PRODCLASSE.ISBALCAO,
                                 NOMEFANTASIA = row.NOMEFANTASIA,
                                 CODIGOPROD = row.CODIGOPROD,
                                 MULTIPLO = row.MULTIPLO,
                                 LARGURA = row.LARGURA,
                                 TABELADEPRECO = preco
                             })
                             .Select(ent => new SC_ProdutoClienteApp
                             {
                                 IDPROD = ent.IDPROD,
                                 IDEDICAO = null,
                                 IDCLASSE = ent.IDCLASSE == 1 ? 9 : ent.IDCLASSE,
                                 IDSUBCATEGORIA = ent.IDSUBCATEGORIA,
                                 ISBALCAO = ent.ISBALCAO,
                                 NOMEFANTASIAPRODUTO = ent.NOMEFANTASIA,
                                 CODIGOPROD = ent.CODIGOPROD,
                                 MULTIPLOPROD = ent.IDSUBCATEGORIA == 8 ?
                                    (ent.LARGURA == 60 ? 16 : 11) : ent.MULTIPLO,
                                 PRECO1 = ent.TABELADEPRECO.FAIXA01 ?? 0
                             }).ToList();

                // Runs in memory over the materialized list, but each counter product's edition
                // filter is a database query. The edition's IDCLIENTE is compared with the client
                // id as text. The client must have table "J" and at least one price region
                // containing MG. A product with three such edition rows yields three rows that
                // differ only in IDEDICAO and NOMEFANTASIAEDICAO.
                var listaComEdicao = lista.Where(row => row.ISBALCAO == true)
                                      .Select(row => new
                                      {
                                          PRODUTO = row,
                                          CLIENTEPRODEDICAO = uNIPRODEntities.CLIENTEPRODEDICAOs.Where(edicao => edicao.IDPRD == row.IDPROD &&
                                                                                                                uNIPRODEntities.CLIENTEs.Any(cliente => cliente.IDCLIENTE.ToString() == edicao.IDCLIENTE &&
                                                                                                                cliente.REGIAOPRECOes.Count(
                                                                                                                    reg => reg.ESTADOes.Any(estado => estado.SIGLA == "MG")) > 0 &&
                                                                                                                cliente.CLIENTETABELA == "J"))
                                      })
                                      .SelectMany(row => row.CLIENTEPRODEDICAO, (row, edicao) => new SC_ProdutoClienteApp
                                                                                {
                                                                                    IDPROD = row.PRODUTO.IDPROD,
                                                                                    IDCLASSE = row.PRODUTO.IDCLASSE,
                                                                                    IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                                                                                    ISBALCAO = row.PRODUTO.ISBALCAO,
                                                                                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIAPRODUTO,
                                                                                    CODIGOPROD = row.PRODUTO.CODIGOPROD,
                                                                                    MULTIPLOPROD = row.PRODUTO.MULTIPLOPROD,
                                                                                    PRECO1 = row.PRODUTO.PRECO1,
                                                                                    IDEDICAO = edicao.IDEDICAO,
                                                                                    NOMEFANTASIAEDICAO = edicao.EDICAO.DESCRICAO
                                                                                });

                // ToList enumerates the deferred SelectMany here, so the per-product edition
                // queries run at this point.
                listaEscritorio.AddRange(listaComEdicao.ToList());
                // Non-counter rows keep IDEDICAO null and have no edition name.
                listaEscritorio.AddRange(lista.Where(row => row.ISBALCAO == false));

                return listaEscritorio;
            }
            catch (Exception ex)
            {

                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Entry point: creates its own context and selects active products whose class is
        /// commercial and whose COMPRAVENDA is 1 or 2.
        /// </summary>
        public List<SC_ProdutoClienteApp> getProdutoScriptClienteAppByAtivo()
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();


                // Remains an unexecuted query, so the price join and projection built from it are
                // translated together.
                IQueryable<PRODUTO> listaProduto = uNIPRODEntities.PRODUTOes.Where(row => row.ATIVO == true && row.PRODCLASSE.ISCOMERCIAL == true && (row.COMPRAVENDA == 1 || row.COMPRAVENDA == 2));

                return preencherProdutoScriptClienteApp(listaProduto, uNIPRODEntities);
            }
            catch (Exception err)
            {

                // Rethrown through lancarExcecao, while the builder uses
                // lancarExcecaoInnerException.
                throw Excecao.lancarExcecao(err);
            }
        }
    }
}
