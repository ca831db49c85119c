/*
 * Builds a price-adjustment list for commercial products, adds and removes rows in TABELAREAJUSTE,
 * and maps order product status and movement status entities to their model classes. The read
 * query reduces active products to one row per subcategory, paper/grammage and class combination,
 * and attaches at most one adjustment dated on or after a given moment. The insert and delete
 * methods work on those same three ids through the modification context. The two status lookups
 * each fetch one entity by key and pass it to a private mapper that returns null when nothing was
 * found.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// A combination is left out if its product, paper/grammage, subcategory or class is
        /// inactive, or if its class is not commercial.
        /// </summary>
        public List<SC_PrecoReajuste> getPrecoReajusteScriptByProdAtivoCriacao(DateTime dataCriacao)
        {
            try
            {
                // Each combination takes the minimum IDREAJUSTE among its adjustments dated on or
                // after dataCriacao. The cast to int? makes Min return null when there are none. A
                // null id then matches nothing in the join, and DefaultIfEmpty keeps the
                // combination with a null adjustment.
                var query = from row in ConexaoEntity.uNIPRODEntities.PRODUTOes
                            where row.ATIVO == true && row.PRODPAPELGRAMATURA.ATIVO == true &&
                            row.PRODSUBCATEGORIA.ATIVO == true && row.PRODCLASSE.ATIVO == true &&
                            row.PRODCLASSE.ISCOMERCIAL == true
                            group row by new
                            {
                                // Grouping on the three ids collapses many products into one row,
                                // so a combination appears once however many active products share
                                // it. The descriptions come through each product's navigation
                                // properties.
                                IDSUBCATEGORIA = row.IDSUBCATEGORIA,
                                IDPAPELGRAMATURA = row.IDPAPELGRAMATURA,
                                IDCLASSE = row.IDCLASSE,
                                DESCPAPELGRAMATURA = row.PRODPAPELGRAMATURA.DESCRICAO,
                                DESCSUBCATEGORIA = row.PRODSUBCATEGORIA.DESCRICAO,
                                DESCCLASSE = row.PRODCLASSE.DESCRICAO
                            } into g
                            select new
                            {
                                IDSUBCATEGORIA = g.Key.IDSUBCATEGORIA,
                                IDPAPELGRAMATURA = g.Key.IDPAPELGRAMATURA,
                                IDCLASSE = g.Key.IDCLASSE,
                                DESCPAPELGRAMATURA = g.Key.DESCPAPELGRAMATURA,
                                DESCSUBCATEGORIA = g.Key.DESCSUBCATEGORIA,
                                DESCCLASSE = g.Key.DESCCLASSE
                            }
                            into row
                            let idReajuste = ConexaoEntity.uNIPRODEntities.TABELAREAJUSTE.Where(reaj => reaj.IDSUBCATEGORIA == row.IDSUBCATEGORIA &&
                                                                                                      reaj.IDPAPELGRAMATURA == row.IDPAPELGRAMATURA &&
                                                                                                      reaj.IDCLASSE == row.IDCLASSE &&
                                                                                                      reaj.DATACRIACAO >= dataCriacao).Min(reaj => (int?)reaj.IDREAJUSTE)
                            join reajuste in ConexaoEntity.uNIPRODEntities.TABELAREAJUSTE on idReajuste equals (int?)reajuste.IDREAJUSTE into reajustes
                            from reajuste in reajustes.DefaultIfEmpty()
                            select new
                            {
                                // With several adjustments on or after dataCriacao the one taken
                                // is the lowest id, so it is not guaranteed to be the latest (a
                                // left join: o substituto SQLite não traduz um FirstOrDefault na
                                // projeção, que vira APPLY).
                                PRODUTO = row,
                                REAJUSTE = reajuste
                            }
                            into row
                            select new SC_PrecoReajuste
                            {
                                // A combination with no matching adjustment reports PERCENTUAL 0.
                                // For example, a combination whose only adjustments are older than
                                // dataCriacao still appears, with 0.
                                DESCPAPELGRAMATURA = row.PRODUTO.DESCPAPELGRAMATURA,
                                DESCSUBCATEGORIA = row.PRODUTO.DESCSUBCATEGORIA,
                                DESCCLASSE = row.PRODUTO.DESCCLASSE,
                                IDSUBCATEGORIA = row.PRODUTO.IDSUBCATEGORIA,
                                IDPAPELGRAMATURA = row.PRODUTO.IDPAPELGRAMATURA,
                                IDCLASSE = row.PRODUTO.IDCLASSE,
                                PERCENTUAL = row.REAJUSTE == null ? 0 : row.REAJUSTE.PERCENTUAL,
                                DATACRIACAO = row.REAJUSTE.DATACRIACAO
                            };


                // ToList is where the query runs against the database, so translation or execution
                // errors surface here and go through Excecao.lancarExcecao.
                return query.ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        /// <summary>
        /// idPapelGramatura comes before idSubCategoria in the parameters, the same order the
        /// delete method uses, so callers must not swap them. percentual and dataCriacao are stored
        /// as given, null included.
        /// </summary>
        public void insertPrecoReajuste(int idPapelGramatura, int idSubCategoria, int idClasse, DateTime? dataCriacao, decimal? percentual)
        {
            try
            {
                TABELAREAJUSTE ent = new TABELAREAJUSTE();
                ent.IDSUBCATEGORIA = idSubCategoria;
                ent.IDPAPELGRAMATURA = idPapelGramatura;
                ent.IDCLASSE = idClasse;
                ent.PERCENTUAL = percentual;
                ent.DATACRIACAO = dataCriacao;

                // Writes go through uNIPRODEntitiesModificacao while reads use uNIPRODEntities, so
                // a new row is visible to the read queries only after SaveChanges succeeds.
                ConexaoEntity.uNIPRODEntitiesModificacao.TABELAREAJUSTE.Add(ent);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // Write failures go through lancarExcecaoInnerException, while the read methods
                // here use lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }
        /// <summary>
        /// Removes every adjustment of the combination dated strictly after dataCriacao. A row
        /// dated exactly at dataCriacao is kept, even though the read query above uses &gt;= and
        /// would pick it up.
        /// </summary>
        public void deletePrecoReajusteByPapelSubCatClasseCriacao(int idPapelGramatura, int idSubCategoria, int idClasse, DateTime dataCriacao)
        {
            try
            {
                var query = from row in ConexaoEntity.uNIPRODEntitiesModificacao.TABELAREAJUSTE
                            where row.IDSUBCATEGORIA == idSubCategoria && row.IDPAPELGRAMATURA == idPapelGramatura &&
                                         row.IDCLASSE == idClasse && row.DATACRIACAO > dataCriacao
                            select row;

                // Count runs its own query before RemoveRange enumerates the rows again. When
                // nothing matches, SaveChanges is skipped and the method returns without error.
                if (query != null && query.Count() > 0)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.TABELAREAJUSTE.RemoveRange(query);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }
        //----------- Pedido Status Produto
        private BD_PedStatusProd getPedStatusProdByPK(PEDSTATUSPROD ent)
        {
            try
            {
                BD_PedStatusProd model = null;

                // A null entity gives a null model, so a caller asking for an unknown id gets null
                // rather than an exception.
                if (ent != null)
                {
                    model = new BD_PedStatusProd();
                    model.IDSTATUSPROD = ent.IDSTATUSPROD;
                    model.DESCRICAO = ent.DESCRICAO;
                    model.ATIVO = ent.ATIVO;
                }

                return model;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }
        public BD_PedStatusProd getPedStatusProdByIdStatusProd(int idStatusProd)
        {
            try
            {
                // FirstOrDefault returns null when no status has this id, and the mapper passes
                // that null on as the result.
                PEDSTATUSPROD ent = ConexaoEntity.uNIPRODEntities.PEDSTATUSPROD.FirstOrDefault(row => row.IDSTATUSPROD == idStatusProd);

                return getPedStatusProdByPK(ent);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
        private BD_StatusMov getStatusMovByPK(STATUSMOV statusMovEntity)
        {
            try
            {
                BD_StatusMov statusModel = null;

                // Copies five columns, including the RELCONTABIL and RELCANCELADO flags, from the
                // entity to the model. A null entity gives a null model.
                if (statusMovEntity != null)
                {
                    statusModel = new BD_StatusMov();
                    statusModel.CODSTATUSMOV = statusMovEntity.CODSTATUSMOV;
                    statusModel.DESCRICAO = statusMovEntity.DESCRICAO;
                    statusModel.ATIVO = statusMovEntity.ATIVO;
                    statusModel.RELCONTABIL = statusMovEntity.RELCONTABIL;
                    statusModel.RELCANCELADO = statusMovEntity.RELCANCELADO;
                }

                return statusModel;
            }
            catch (Exception ex)
            {
                // This mapper and the lookup below wrap errors in a plain Exception whose message
                // is a prefix plus the inner message, keeping the original as InnerException. The
                // other methods here use the Excecao helpers instead.
                throw new Exception("- erro ao preencher StatusMov (DAOComercial): " + ex.Message, ex);
            }
        }
        public BD_StatusMov getStatusMovByCodStatusMov(string codStatusMov)
        {
            try
            {
                // The code is matched by equality, and an unknown code gives a null result instead
                // of an error.
                STATUSMOV ent = ConexaoEntity.uNIPRODEntities.STATUSMOVs.FirstOrDefault(row => row.CODSTATUSMOV == codStatusMov);

                return getStatusMovByPK(ent);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter StatusMov por codStatusMov (DAOComercial): " + ex.Message, ex);
            }
        }
    }
}
