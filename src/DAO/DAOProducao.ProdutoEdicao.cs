/*
 * Builds a flat list of product rows paired with their editions from an Entity Framework context.
 * Each product is matched with the active editions linked to it under client id "585". Products in
 * a class marked ISPADRAO get one row per such edition. Products with no linked edition whose
 * class is null or not ISPADRAO get one row with null edition fields. Any product outside both
 * groups is dropped.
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
        /// <summary>
        /// listaProduto is an unexecuted query, and both AddRange steps enumerate rowsComClient on
        /// their own, so the database is queried once per group.
        /// </summary>
        private List<SC_ProdutoEdicao> preencherProdutoScriptEdicao(IQueryable<PRODUTO> listaProduto, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                List<SC_ProdutoEdicao> scriptsEscolhidos = new List<SC_ProdutoEdicao>();
                // The projection stays an IQueryable, so the edition subquery is translated into
                // the SQL rather than run per product in memory. Because the subquery also tests
                // row.PRODCLASSE.ISPADRAO, a product whose class is not ISPADRAO always gets an
                // empty edition set.
                var rowsComClient = listaProduto.Select(row => new
                {
                    PRODUTO = row,
                    CLIENTEPRODEDICAO = uNIPRODEntities.CLIENTEPRODEDICAOs.Where(clie => clie.IDCLIENTE == "585" && clie.EDICAO.ATIVO == true && clie.IDEDICAO != -1 && clie.IDPRD == row.IDPROD && row.PRODCLASSE.ISPADRAO == true).Select(clie => clie.EDICAO),
                });

                // The first group holds ISPADRAO products with at least one edition. SelectMany
                // emits one item per edition: a product linked to 3 active editions yields 3 items
                // that share the same product fields and differ only in IDEDICAO, ATIVOEDICAO and
                // NOMEEDICAO.
                scriptsEscolhidos.AddRange(rowsComClient.
                                        Where(produto => produto.CLIENTEPRODEDICAO.Count() >= 1 && produto.PRODUTO.PRODCLASSE.ISPADRAO == true).
                                        SelectMany(row => row.CLIENTEPRODEDICAO, (row, edicao) =>
                                         new SC_ProdutoEdicao
                                         {
                                             IDPROD = row.PRODUTO.IDPROD,
                                             IDCLASSE = row.PRODUTO.IDCLASSE,
                                             IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                                             IDPAPEL = row.PRODUTO.IDPAPEL,
                                             ALTURA = row.PRODUTO.ALTURA,
                                             LARGURA = row.PRODUTO.LARGURA,
                                             CODIGOPROD = row.PRODUTO.CODIGOPROD,
                                             NOMEFANTASIA = row.PRODUTO.NOMEFANTASIA,
                                             DESCRICAO = row.PRODUTO.DESCRICAO,
                                             COMPRAVENDA = row.PRODUTO.COMPRAVENDA,
                                             ISBALCAO = row.PRODUTO.PRODCLASSE.ISBALCAO,
                                             ISCOMERCIAL = row.PRODUTO.PRODCLASSE.ISCOMERCIAL,
                                             ISCOMLOGO = row.PRODUTO.PRODCLASSE.ISCOMLOGO,
                                             ISPADRAO = row.PRODUTO.PRODCLASSE.ISPADRAO,
                                             DESCSUBCATEGORIA = row.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                                             IDEDICAO = edicao.IDEDICAO,
                                             ATIVOEDICAO = edicao.ATIVO,
                                             NOMEEDICAO = edicao.DESCRICAO,
                                         }).ToList());

                // The second group holds products with no edition whose class is null or not
                // ISPADRAO, giving one item each. An ISPADRAO product with no edition fails both
                // filters and is left out. COMPRAVENDA is not set here, so it keeps its default
                // value.
                scriptsEscolhidos.AddRange(rowsComClient.
                                        Where(produto => produto.CLIENTEPRODEDICAO.Count() == 0 &&
                                         (produto.PRODUTO.PRODCLASSE == null || produto.PRODUTO.PRODCLASSE.ISPADRAO == false)).
                                        Select(produto => new SC_ProdutoEdicao
                                        {
                                            IDPROD = produto.PRODUTO.IDPROD,
                                            IDCLASSE = produto.PRODUTO.IDCLASSE,
                                            IDSUBCATEGORIA = produto.PRODUTO.IDSUBCATEGORIA,
                                            IDPAPEL = produto.PRODUTO.IDPAPEL,
                                            ALTURA = produto.PRODUTO.ALTURA,
                                            LARGURA = produto.PRODUTO.LARGURA,
                                            CODIGOPROD = produto.PRODUTO.CODIGOPROD,
                                            NOMEFANTASIA = produto.PRODUTO.NOMEFANTASIA,
                                            DESCRICAO = produto.PRODUTO.DESCRICAO,
                                            ISBALCAO = produto.PRODUTO.PRODCLASSE.ISBALCAO,
                                            ISCOMERCIAL = produto.PRODUTO.PRODCLASSE.ISCOMERCIAL,
                                            ISCOMLOGO = produto.PRODUTO.PRODCLASSE.ISCOMLOGO,
                                            ISPADRAO = produto.PRODUTO.PRODCLASSE.ISPADRAO,
                                            DESCSUBCATEGORIA = produto.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                                            IDEDICAO = null,
                                            ATIVOEDICAO = null,
                                            NOMEEDICAO = null
                                        }).ToList());

                // Rows with editions come first, followed by the rows without editions.
                return scriptsEscolhidos;
            }
            catch (Exception ex)
            {
                // Any exception is passed to Excecao.lancarExcecaoInnerException, and whatever
                // that call returns is what gets thrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
    }
}
