/*
 * Reads and maintains freight-document (CTRC) lookup data, CTRC-to-duplicata links and simple
 * products. It uses Entity Framework sets from ConexaoEntity and copies rows into the BD_ model
 * classes, so callers never hold the entities. Lookups query ConexaoEntity.uNIPRODEntities. Every
 * write calls SaveChanges on ConexaoEntity.uNIPRODEntitiesModificacao, even when the changed
 * entity was loaded through uNIPRODEntities. Each method catches any exception and rethrows
 * whatever Excecao.lancarExcecao or Excecao.lancarExcecaoInnerException returns.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOCompra
    {
        #region NEW DAO
        #region CtrcTomadorTipo
        public List<BD_CtrcTomadorTipo> getCtrcTomadorTipoComTodos()
        {
            try
            {
                List<CTRCTOMADORTIPO> listaEntity = ConexaoEntity.uNIPRODEntities.CTRCTOMADORTIPO.ToList();
                List<BD_CtrcTomadorTipo> listaRetorno = new List<BD_CtrcTomadorTipo>();
                
                listaRetorno.Add(new BD_CtrcTomadorTipo() { IDTIPOTOMADOR = -1, DESCRICAO = "TODOS" });
                foreach (CTRCTOMADORTIPO entity in listaEntity)
                {
                    listaRetorno.Add(new BD_CtrcTomadorTipo() { IDTIPOTOMADOR = entity.IDTIPOTOMADOR, DESCRICAO = entity.DESCRICAO });
                }
                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region CTRCStatus
        /// <summary>
        /// Shared mapper for the CTRCStatus lookups: it projects IDSTATUSCTRC, DESCRICAO and
        /// ISCANCELADO from any CTRCSTATUS query into BD_CtrcStatus objects.
        /// </summary>
        public List<BD_CtrcStatus> preencherCTRCStatus(IQueryable<CTRCSTATUS> listaEntity)
        {
            try
            {
                // The projection stays part of the query until ToList, so the caller's filter and
                // this select are evaluated together.
                return (from entity in listaEntity
                        select new BD_CtrcStatus
                        {
                            IDSTATUSCTRC = entity.IDSTATUSCTRC,
                            DESCRICAO = entity.DESCRICAO,
                            ISCANCELADO = entity.ISCANCELADO
                        }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Finds one status by its id through the shared mapper. It returns null when no row
        /// matches.
        /// </summary>
        public BD_CtrcStatus getCtrcStatusByIdStatusCTRC(int idStatusCTRC)
        {
            try
            {
                var dtSource = from row in ConexaoEntity.uNIPRODEntities.CTRCSTATUS
                               where row.IDSTATUSCTRC == idStatusCTRC
                               select row;

                // FirstOrDefault runs on the list that has already been materialized, so this
                // picks the first mapped status or null if the list is empty.
                return preencherCTRCStatus(dtSource)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<BD_CtrcStatus> getCtrcStatusByComTodos()
        {
            try
            {
                var dtSource = ConexaoEntity.uNIPRODEntities.CTRCSTATUS;
                List<BD_CtrcStatus> listaRetorno = preencherCTRCStatus(dtSource);
                listaRetorno.Insert(0, new BD_CtrcStatus { IDSTATUSCTRC = -1, DESCRICAO = "TODOS" });
                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region CTRCDuplicataRelac
        /// <summary>
        /// Lists the duplicatas linked to one CTRC by reading the CTRC's LISTADUPLICATARELAC
        /// navigation collection. Each link becomes an id pair.
        /// </summary>
        public List<BD_CTRCDuplicataRelac> getCTRCDuplicataRelacByIdCTRC(int idCTRC)
        {
            try
            {
                List<BD_CTRCDuplicataRelac> listaRetorno = new List<BD_CTRCDuplicataRelac>();
                CTRC ctrcEntity = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCTRC);
                // An unknown CTRC id leaves the list empty, so callers get an empty list instead
                // of null.
                if(ctrcEntity != null)
                {
                    listaRetorno = ctrcEntity.LISTADUPLICATARELAC.Select(row => new BD_CTRCDuplicataRelac
                                                                            {
                                                                                IDCTRC = ctrcEntity.IDCTRC,
                                                                                IDDUP = row.IDDUP
                                                                            }).ToList();
                }
                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Does the same as the CTRC lookup from the other side: it reads the duplicata's
        /// LISTACTRCRELAC collection and returns id pairs, or an empty list when the duplicata id
        /// is unknown.
        /// </summary>
        public List<BD_CTRCDuplicataRelac> getCTRCDuplicataRelacByIdDup(int idDup)
        {
            try
            {
                List<BD_CTRCDuplicataRelac> listaRetorno = new List<BD_CTRCDuplicataRelac>();
                DUPLICATA dupEntity = ConexaoEntity.uNIPRODEntities.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
                if(dupEntity != null)
                {
                    listaRetorno = dupEntity.LISTACTRCRELAC.Select(row => new BD_CTRCDuplicataRelac
                                                                            {
                                                                                IDCTRC = row.IDCTRC,
                                                                                IDDUP = dupEntity.IDDUP
                                                                            }).ToList();
                }
                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Links a duplicata to a CTRC by adding it to the CTRC's LISTADUPLICATARELAC collection.
        /// If either id matches no row, nothing is changed and no error is raised.
        /// </summary>
        public void insertCTRCDuplicataRelac(int idCtrc, int idDup)
        {
            try
            {
                CTRC ctrcEntity = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrcEntity != null)
                {
                    // The CTRC is looked up in uNIPRODEntities, but the duplicata is looked up in
                    // uNIPRODEntitiesModificacao.
                    DUPLICATA dupEntity = ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
                    if (dupEntity != null)
                    {
                        ctrcEntity.LISTADUPLICATARELAC.Add(dupEntity);
                        // Saves through the modification context after changing the collection of
                        // the CTRC entity.
                        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Removes the link between a CTRC and a duplicata. If the CTRC does not exist or the pair
        /// is not linked, it returns without saving.
        /// </summary>
        public void deleteCTRCDuplicataRelac(int idCtrc, int idDup)
        {
            try
            {
                CTRC ctrcEntity = ConexaoEntity.uNIPRODEntities.CTRC.FirstOrDefault(row => row.IDCTRC == idCtrc);
                if (ctrcEntity != null)
                {
                    // Searches only within the CTRC's current links, so a duplicata that exists
                    // but is not linked is treated as not found.
                    DUPLICATA dupEntity = ctrcEntity.LISTADUPLICATARELAC.FirstOrDefault(row => row.IDDUP == idDup);
                    if (dupEntity != null)
                    {
                        ctrcEntity.LISTADUPLICATARELAC.Remove(dupEntity);
                        ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion

        #region ProdutoSimples
        /// <summary>
        /// Copies the id, name and CODUND of a product entity into a BD_ProdutoSimples. A null
        /// entity gives null, which the lookup by id passes on to its caller.
        /// </summary>
        private BD_ProdutoSimples getProdutoSimplesPK(PRODUTOSIMPLES produtoSimplesEntity)
        {
            try
            {
                BD_ProdutoSimples dadosRetorno = null;
                if (produtoSimplesEntity != null)
                {
                    dadosRetorno = new BD_ProdutoSimples()
                    {
                        IDPRODSIMPLES = produtoSimplesEntity.IDPRODSIMPLES,
                        NOMEPRODUTOSIMPLES = produtoSimplesEntity.NOMEPRODUTOSIMPLES,
                        CODUND = produtoSimplesEntity.CODUND
                    };
                }
                return dadosRetorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Finds a product by IDPRODSIMPLES. It returns null when no row matches.
        /// </summary>
        public BD_ProdutoSimples getProdutoSimplesByIdProdSimples(int idProdSimples)
        {
            try
            {
                PRODUTOSIMPLES produtoSimplesEntity = ConexaoEntity.uNIPRODEntities.PRODUTOSIMPLES.FirstOrDefault(row => row.IDPRODSIMPLES == idProdSimples);
                return getProdutoSimplesPK(produtoSimplesEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Maps every PRODUTOSIMPLES row one by one through getProdutoSimplesPK. The entities come
        /// from the enumeration and are not null, so no null entries are expected.
        /// </summary>
        public List<BD_ProdutoSimples> getProdutoSimplesByTodos()
        {
            try
            {
                List<BD_ProdutoSimples> listaRetorno = new List<BD_ProdutoSimples>();
                foreach (PRODUTOSIMPLES produtoSimplesEntity in ConexaoEntity.uNIPRODEntities.PRODUTOSIMPLES.AsQueryable())
                {
                    listaRetorno.Add(getProdutoSimplesPK(produtoSimplesEntity));
                }
                return listaRetorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Creates a product with the given name and unit, adds it to uNIPRODEntities, saves
        /// through uNIPRODEntitiesModificacao and returns the id.
        /// </summary>
        public int insertProdutoSimples(string nomeProdutoSimples, string codUnd)
        {
            try
            {
                PRODUTOSIMPLES produtoSimplesEntity = new PRODUTOSIMPLES()
                {
                    NOMEPRODUTOSIMPLES = nomeProdutoSimples,
                    CODUND = codUnd
                };
                ConexaoEntity.uNIPRODEntities.PRODUTOSIMPLES.Add(produtoSimplesEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // The id is read from the entity after SaveChanges, so it reflects whatever value
                // the entity holds once the save completes.
                return produtoSimplesEntity.IDPRODSIMPLES;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        /// <summary>
        /// Overwrites the name and unit of an existing product. If the id is unknown, nothing is
        /// saved and no error is raised.
        /// </summary>
        public void updateProdutoSimplesNomeUndByIdProdSimples(int idProdSimples, string nomeProdutoSimples, string codUnd)
        {
            try
            {
                PRODUTOSIMPLES produtoSimplesEntity = ConexaoEntity.uNIPRODEntities.PRODUTOSIMPLES.FirstOrDefault(row => row.IDPRODSIMPLES == idProdSimples);
                // Both fields are assigned together before a single save, so the name and unit are
                // written in one SaveChanges call.
                if(produtoSimplesEntity != null)
                {
                    produtoSimplesEntity.NOMEPRODUTOSIMPLES = nomeProdutoSimples;
                    produtoSimplesEntity.CODUND = codUnd;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion
        #endregion
    }
}
