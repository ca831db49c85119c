/*
 * Reads and writes price-table rows, keyed by product id and price region id. The read queries are
 * built as IQueryable compositions and only run when preencherPrecoTabelaScript materializes them
 * with ToList. At that point each price row is flattened into an SC_PrecoTabela with product,
 * class, paper-weight, subcategory and region descriptions. The writes add, change or remove
 * entities and commit through SaveChanges on ConexaoEntity.uNIPRODEntitiesModificacao. Failures in
 * the reads and the special-price mapper are rethrown through Excecao.lancarExcecao, and failures
 * in the writes through Excecao.lancarExcecaoInnerException.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Returns the flattened price rows, keeping only those whose product is active and whose
        /// product class has ISCOMERCIAL set to true.
        /// </summary>
        public List<SC_PrecoTabela> getPrecoTabelaScriptByAtivosIsComercial()
        {
            try
            {
                // The product is a left join and its class must be commercial (o substituto SQLite não
                // traduz um FirstOrDefault na projeção, que vira APPLY).
                var listaAux = (from row in ConexaoEntity.uNIPRODEntities.TABELADEPRECOes
                                join prod in ConexaoEntity.uNIPRODEntitiesModificacao.PRODUTOes on row.IDPRD equals prod.IDPROD into produtos
                                from prod in produtos.DefaultIfEmpty()
                                select new
                                {
                                    PRECO = row,
                                    //Filtro dos ativos e busca dos dados do produto para receber a descricao
                                    PRODUTO = prod
                                }).Where(row => row.PRODUTO.ATIVO == true && row.PRODUTO.PRODCLASSE.ISCOMERCIAL == true).Select(row => row.PRECO);

                // The filtered query is still unexecuted here; the filter and the projection built
                // in preencherPrecoTabelaScript run together as one query when that method calls
                // ToList.
                return preencherPrecoTabelaScript(listaAux);

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Accepts any IQueryable of price entities, so a caller can pre-filter it, as
        /// getPrecoTabelaScriptByAtivosIsComercial does, before the joins and projection are added.
        /// </summary>
        private List<SC_PrecoTabela> preencherPrecoTabelaScript(IQueryable<TABELADEPRECO> listaPrecoTabelaEntity)
        {
            try
            {

                // Region and product are each looked up by id with a left join (o substituto SQLite
                // não traduz um FirstOrDefault na projeção, que vira APPLY), so an entry with no
                // match yields null for those lookups.
                var listaPrecoTabelaScript = from row in listaPrecoTabelaEntity
                                             join reg in ConexaoEntity.uNIPRODEntities.REGIAOPRECOes on row.IDREGIAOPRECO equals reg.IDREGIAOPRECO into regioes
                                             from reg in regioes.DefaultIfEmpty()
                                             join prod in ConexaoEntity.uNIPRODEntitiesModificacao.PRODUTOes on row.IDPRD equals prod.IDPROD into produtos
                                             from prod in produtos.DefaultIfEmpty()
                                             select new
                    {
                        PRECO = row,
                        REGIAOPRECO = reg,
                        PRODUTO = prod,
                    };

                // Product columns come from PRODUTO and its related paper-weight, class and
                // subcategory records; NOMEREGIAO comes from the region; ids, price bands,
                // LIMITEFAIXA and UNIDADE come from the price row itself. CODIGOPROD is filled
                // from the product's DESCRICAO.
                return (from row in listaPrecoTabelaScript
                        select new SC_PrecoTabela
                        {
                            NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                            CODIGOPROD = row.PRODUTO.DESCRICAO,
                            IDCLASSE = row.PRODUTO.IDCLASSE,
                            IDPAPELGRAMATURA = row.PRODUTO.IDPAPELGRAMATURA,
                            IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                            GRAMATURA = row.PRODUTO.GRAMATURA,
                            DESCPAPELGRAMATURA = row.PRODUTO.PRODPAPELGRAMATURA.DESCRICAO,
                            DESCPRODCLASSE = row.PRODUTO.PRODCLASSE.DESCRICAO,
                            DESCSUBCATEGORIA = row.PRODUTO.PRODSUBCATEGORIA.DESCRICAO,
                            NOMEREGIAO = row.REGIAOPRECO.NOMEREGIAO,
                            IDPROD = row.PRECO.IDPRD,
                            IDREGIAOPRECO = row.PRECO.IDREGIAOPRECO,
                            FAIXA01 = row.PRECO.FAIXA01,
                            LIMITEFAIXA = row.PRECO.LIMITEFAIXA,
                            FAIXA02 = row.PRECO.FAIXA02,
                            UNIDADE = row.PRECO.UNIDADE
                        }).ToList();

            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// The count runs in the database for a single region id. For example, a region priced for
        /// three products returns 3, and a region with no price rows returns 0.
        /// </summary>
        public int scalarPrecoTabelaCountByIdRegiaoPreco(int idRegiaoPreco)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.TABELADEPRECOes.Count(row => row.IDREGIAOPRECO == idRegiaoPreco);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Adds one price row for a product and region pair, with nullable band values stored
        /// exactly as passed. Nothing here checks whether the pair already has a row.
        /// </summary>
        public void insertPrecoTabela(int idprod, int idRegiaoPreco, decimal? faixa01, int? limitefaixa, decimal? faixa02, string unidade)
        {
            try
            {
                TABELADEPRECO entity = new TABELADEPRECO() { IDPRD = idprod, IDREGIAOPRECO = idRegiaoPreco, FAIXA01 = faixa01, LIMITEFAIXA = limitefaixa, FAIXA02 = faixa02, UNIDADE = unidade };
                ConexaoEntity.uNIPRODEntitiesModificacao.TABELADEPRECOes.Add(entity);
                // The new row is committed on the spot, so each call is its own save.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // Write failures are rethrown through lancarExcecaoInnerException, while the reads
                // use lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void updatePrecoTabelaDetalhesByIdProdIdRegiao(int idProd, int idRegiaoPreco, decimal? faixa01, int? limitefaixa, decimal? faixa02, string unidade)
        {
            try
            {
                // Every row matching the product and region pair is updated, not just the first
                // one.
                var listaPrecoTabeladepreco = ConexaoEntity.uNIPRODEntities.TABELADEPRECOes.Where(row => row.IDPRD == idProd && row.IDREGIAOPRECO == idRegiaoPreco);

                // Count() runs a separate count query, and the foreach below runs the filter again
                // to load the rows. When the count is zero, nothing is changed and SaveChanges is
                // not called.
                if (listaPrecoTabeladepreco != null && listaPrecoTabeladepreco.Count() > 0)
                {
                    foreach (var row in listaPrecoTabeladepreco)
                    {
                        row.FAIXA01 = faixa01;
                        row.LIMITEFAIXA = limitefaixa;
                        row.FAIXA02 = faixa02;
                        row.UNIDADE = unidade;
                    }

                    // A single SaveChanges commits the changes to all matched rows together.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Only the two price bands are overwritten. For example, a row with LIMITEFAIXA 100 and
        /// UNIDADE "UN" keeps both values while FAIXA01 and FAIXA02 take the new values, including
        /// null when null is passed.
        /// </summary>
        public void updatePrecoTabelaFaixasByIdProdIdRegiao(int idProd, int idRegiaoPreco, decimal? faixa01, decimal? faixa02)
        {
            try
            {
                var listaPrecoTabeladepreco = ConexaoEntity.uNIPRODEntities.TABELADEPRECOes.Where(row => row.IDPRD == idProd && row.IDREGIAOPRECO == idRegiaoPreco);

                if (listaPrecoTabeladepreco != null && listaPrecoTabeladepreco.Count() > 0)
                {
                    foreach (var row in listaPrecoTabeladepreco)
                    {
                        row.FAIXA01 = faixa01;
                        row.FAIXA02 = faixa02;
                    }

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Removes every price row of the region, across all products, and commits in one save.
        /// When the region has no rows, the range is empty.
        /// </summary>
        public void deletePrecoTabelaByIdRegiaoPreco(int idRegiaoPreco)
        {
            try
            {
                var listaPrecoTabeladepreco = ConexaoEntity.uNIPRODEntities.TABELADEPRECOes.Where(row => row.IDREGIAOPRECO == idRegiaoPreco);

                if (listaPrecoTabeladepreco != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.TABELADEPRECOes.RemoveRange(listaPrecoTabeladepreco);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Narrows the delete to one product in one region; any other regions priced for the same
        /// product are untouched.
        /// </summary>
        public void deletePrecoTabelaByIdRegiaoPrecoIdProd(int idRegiaoPreco, int idProd)
        {
            try
            {
                var listaPrecoTabeladepreco = ConexaoEntity.uNIPRODEntities.TABELADEPRECOes.Where(row => row.IDREGIAOPRECO == idRegiaoPreco && row.IDPRD == idProd);

                if (listaPrecoTabeladepreco != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.TABELADEPRECOes.RemoveRange(listaPrecoTabeladepreco);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Copies the four fields of a special-price entity into a BD_PrecoEspecial. A null input
        /// gives a null result rather than an exception, so callers must check for null.
        /// </summary>
        private BD_PrecoEspecial getPrecoEspecialByPK(TABELAPRECOESPECIAL entityPrecoEspecial)
        {
            try
            {
                BD_PrecoEspecial preco = null;

                if (entityPrecoEspecial != null)
                {
                    preco = new BD_PrecoEspecial()
                    {
                        IDPRECOESPECIAL = entityPrecoEspecial.IDPRECOESPECIAL,
                        IDPRD = entityPrecoEspecial.IDPRD,
                        CODCFO = entityPrecoEspecial.CODCFO,
                        PRECO = entityPrecoEspecial.PRECO
                    };
                }

                return preco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
