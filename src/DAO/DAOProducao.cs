/*
 * Reads production catalogue tables (cost centres, stock locations, categories, subcategories,
 * classes, fiscal forms, papers, paper weights, taxation profiles, commission groups and products)
 * and turns each entity row into its matching BD_ model object. Each region follows one pattern: a
 * private mapper copies fields from an entity into a new model and returns null for a null entity.
 * A by-key lookup runs a LINQ query, takes FirstOrDefault and passes the result to that mapper.
 * List methods enumerate a query, often filtered on ATIVO, and map every row into a new list.
 * Failures are rethrown either as a System.Exception with a Portuguese message prefix that keeps
 * the original as InnerException, or through Excecao.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        #region CENTRO DE CUSTO

        /// <summary>
        /// Copies IDCENTROCUSTO, DESCRICAO and ATIVO into a new BD_CentroCusto. The by-id and list
        /// methods both depend on this mapper, so a field added to the model stays at its default
        /// until it is assigned here.
        /// </summary>
        private CamadaDados.Modelos.BD_CentroCusto getCentroCustoByPK(CENTROCUSTO centroCustoEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_CentroCusto obj_centroCusto = null;

                // A null entity means the lookup found no row, and the mapper turns that into a
                // null model instead of throwing. Callers of the by-id methods therefore have to
                // check for null.
                if (centroCustoEntity != null)
                {
                    obj_centroCusto = new Modelos.BD_CentroCusto
                    {
                        IDCENTROCUSTO = centroCustoEntity.IDCENTROCUSTO,
                        DESCRICAO = centroCustoEntity.DESCRICAO,
                        ATIVO = centroCustoEntity.ATIVO
                    };
                }

                return obj_centroCusto;
            }
            catch (System.Exception ex)
            {
                // The new exception keeps the original as its inner exception and puts a prefix in
                // front of its message, so a caller can see which mapper failed without losing the
                // stack of the underlying error.
                throw new System.Exception("- erro ao preencher CentroCusto (DAOProducao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns the cost centre whose IDCENTROCUSTO equals idCentroCusto, or null when no row
        /// matches, because FirstOrDefault then yields null and the mapper passes null through.
        /// </summary>
        public CamadaDados.Modelos.BD_CentroCusto getCentroCustoByIdCentroCusto(int idCentroCusto)
        {
            try
            {
                // The by-id lookups take their context from criarInstanciaUNIPRODEntities, while
                // the list methods read through uNIPRODEntities. Keep each method on its own
                // accessor when editing, so its behaviour stays as it is.
                CENTROCUSTO centroCusto = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().CENTROCUSTO
                                           where row.IDCENTROCUSTO == idCentroCusto
                                           select row).FirstOrDefault();

                // Mapping errors are caught twice, once in the mapper and once here. For example,
                // a mapper failure with message "X" reaches the caller as "- erro ao obter centro
                // de custo por id (DAOProducao): - erro ao preencher CentroCusto (DAOProducao):
                // X".
                return getCentroCustoByPK(centroCusto);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter centro de custo por id (DAOProducao): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// Builds a list of every cost centre whose ATIVO is true. When no row qualifies, the list
        /// comes back empty rather than null. Rows with ATIVO false, or null if the column allows
        /// it, are left out.
        /// </summary>
        public List<CamadaDados.Modelos.BD_CentroCusto> getCentroCustoByTodasAtivo()
        {
            try
            {
                List<CamadaDados.Modelos.BD_CentroCusto> lst_centroCustoModelo = new List<Modelos.BD_CentroCusto>();
                // The query is only defined here. It runs when the foreach below enumerates it, so
                // a database error surfaces inside the loop and is still caught by this try block.
                var result = from row in ConexaoEntity.uNIPRODEntities.CENTROCUSTO
                             where row.ATIVO == true
                             select row;
                // No ordering is given, so the list follows whatever order the database returns
                // the rows in. A caller that needs sorted output must sort the list itself.
                foreach (var item in result)
                {
                    lst_centroCustoModelo.Add(getCentroCustoByPK(item));
                }

                return lst_centroCustoModelo;
            }
            catch (Exception ex)
            {
                // This rethrows whatever Excecao.lancarExcecao returns for the caught exception,
                // unlike the by-id method above, which wraps the error with a message prefix.
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region LOCAL DE ESTOQUE

        /// <summary>
        /// Only IDLOCALESTOQUE and DESCRICAO are carried over. The model gets no ATIVO value from
        /// here, which matches the list method below having no active filter.
        /// </summary>
        private CamadaDados.Modelos.BD_LocalEstoque getLocalEstoqueByPK(LOCALESTOQUE localEstoqueEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_LocalEstoque obj_localEstoque = null;

                if (localEstoqueEntity != null)
                {
                    obj_localEstoque = new Modelos.BD_LocalEstoque
                    {
                        IDLOCALESTOQUE = localEstoqueEntity.IDLOCALESTOQUE,
                        DESCRICAO = localEstoqueEntity.DESCRICAO
                    };
                }

                return obj_localEstoque;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher LocalEstoque (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks up one stock location by IDLOCALESTOQUE. It returns null when no row has that id,
        /// and wraps any failure with a prefixed message.
        /// </summary>
        public CamadaDados.Modelos.BD_LocalEstoque getLocalEstoqueByIdLocalEstoque(int idLocalEstoque)
        {
            try
            {
                LOCALESTOQUE localEstoque = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().LOCALESTOQUEs
                                             where row.IDLOCALESTOQUE == idLocalEstoque
                                             select row).FirstOrDefault();

                return getLocalEstoqueByPK(localEstoque);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter local de estoque por id (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns every stock location with no filter on any column, in database order. The result
        /// is an empty list when the table has no rows.
        /// </summary>
        public List<CamadaDados.Modelos.BD_LocalEstoque> getLocalEstoqueByTodos()
        {
            try
            {
                List<CamadaDados.Modelos.BD_LocalEstoque> lst_localEstoqueModelo = new List<Modelos.BD_LocalEstoque>();
                var result = from row in ConexaoEntity.uNIPRODEntities.LOCALESTOQUEs
                             select row;
                foreach (var item in result)
                {
                    lst_localEstoqueModelo.Add(getLocalEstoqueByPK(item));
                }

                return lst_localEstoqueModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region CATEGORIA

        /// <summary>
        /// Besides the id, description and ATIVO, this copies the three flags ISINSUMOCAIXA,
        /// ISINSUMOPAPEL and ISCONFERENCIAVOLUME exactly as the entity holds them; nothing here
        /// derives or checks them.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdCategoria getProdCategoriaByPK(PRODCATEGORIA prodCategoriaEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdCategoria obj_prodCategoria = null;

                if (prodCategoriaEntity != null)
                {
                    obj_prodCategoria = new Modelos.BD_ProdCategoria
                    {
                        IDCATEGORIA = prodCategoriaEntity.IDCATEGORIA,
                        DESCRICAO = prodCategoriaEntity.DESCRICAO,
                        ATIVO = prodCategoriaEntity.ATIVO,
                        ISINSUMOCAIXA = prodCategoriaEntity.ISINSUMOCAIXA,
                        ISINSUMOPAPEL = prodCategoriaEntity.ISINSUMOPAPEL,
                        ISCONFERENCIAVOLUME = prodCategoriaEntity.ISCONFERENCIAVOLUME
                    };
                }

                return obj_prodCategoria;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher ProdCategoria (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns the category whose IDCATEGORIA equals idCategoria, or null when none exists.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdCategoria getProdCategoriaByIdCategoria(int idCategoria)
        {
            try
            {
                PRODCATEGORIA prodCategoria = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODCATEGORIAs
                                               where row.IDCATEGORIA == idCategoria
                                               select row).FirstOrDefault();

                return getProdCategoriaByPK(prodCategoria);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter categoria por id (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Only categories whose ATIVO is true are included, so an inactive category can still be
        /// fetched by id but never appears in this list.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdCategoria> getProdCategoriaByAtivas()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdCategoria> lst_prodCategoriaModelo = new List<Modelos.BD_ProdCategoria>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODCATEGORIAs
                             where row.ATIVO == true
                             select row;
                foreach (var item in result)
                {
                    lst_prodCategoriaModelo.Add(getProdCategoriaByPK(item));
                }

                return lst_prodCategoriaModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region SUB CATEGORIA

        /// <summary>
        /// IDCATEGORIA is copied as a plain id. The parent category is not loaded or checked, so a
        /// caller that needs it must call getProdCategoriaByIdCategoria separately.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdSubCategoria getProdSubCategoriaByPK(PRODSUBCATEGORIA prodSubCategoriaEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdSubCategoria obj_prodSubCategoria = null;

                if (prodSubCategoriaEntity != null)
                {
                    obj_prodSubCategoria = new Modelos.BD_ProdSubCategoria
                    {
                        IDSUBCATEGORIA = prodSubCategoriaEntity.IDSUBCATEGORIA,
                        IDCATEGORIA = prodSubCategoriaEntity.IDCATEGORIA,
                        DESCRICAO = prodSubCategoriaEntity.DESCRICAO,
                        COMISSAO = prodSubCategoriaEntity.COMISSAO,
                        ATIVO = prodSubCategoriaEntity.ATIVO,
                        ISBOBINA = prodSubCategoriaEntity.ISBOBINA
                    };
                }

                return obj_prodSubCategoria;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher ProdSubCategoria (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns the subcategory with the given IDSUBCATEGORIA, or null when none matches. A
        /// lookup failure is wrapped with a message prefix and the original kept as the inner
        /// exception.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdSubCategoria getProdSubCategoriaByIdSubCategoria(int idSubCategoria)
        {
            try
            {
                PRODSUBCATEGORIA prodSubCategoria = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODSUBCATEGORIAs
                                                     where row.IDSUBCATEGORIA == idSubCategoria
                                                     select row).FirstOrDefault();

                return getProdSubCategoriaByPK(prodSubCategoria);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter sub categoria do produto por id (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Lists active subcategories across all categories. Nothing here narrows the list by
        /// IDCATEGORIA, so the caller has to filter the result if it needs one category only.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdSubCategoria> getProdSubCategoriaByTodasAtiva()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdSubCategoria> lst_prodSubCategoriaModelo = new List<Modelos.BD_ProdSubCategoria>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODSUBCATEGORIAs
                             where row.ATIVO == true
                             select row;
                foreach (var item in result)
                {
                    lst_prodSubCategoriaModelo.Add(getProdSubCategoriaByPK(item));
                }

                return lst_prodSubCategoriaModelo;
            }
            catch (System.Exception ex)
            {
                // This list method wraps its error with a message prefix instead of going through
                // Excecao, so callers see a different exception shape than from the cost-centre or
                // category lists.
                throw new System.Exception("- erro ao obter SubCategoria todas (DAOProducao): " + ex.Message, ex);
            }
        }
        #endregion

        #region CLASSE

        /// <summary>
        /// The mapper copies the commission and the ISBALCAO, ISCOMERCIAL, ISCOMLOGO and ISPADRAO
        /// flags. IDCLASSESEMLOGO is not among the copied fields;
        /// scalarProdClasseIdClasseSemLogoByIdClasse reads it straight from the entity instead.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdClasse getProdClasseByPK(PRODCLASSE prodClasseEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdClasse obj_prodClasse = null;

                if (prodClasseEntity != null)
                {
                    obj_prodClasse = new Modelos.BD_ProdClasse
                    {
                        IDCLASSE = prodClasseEntity.IDCLASSE,
                        DESCRICAO = prodClasseEntity.DESCRICAO,
                        COMISSAO = prodClasseEntity.COMISSAO,
                        ATIVO = prodClasseEntity.ATIVO,
                        ISBALCAO = prodClasseEntity.ISBALCAO,
                        ISCOMERCIAL = prodClasseEntity.ISCOMERCIAL,
                        ISCOMLOGO = prodClasseEntity.ISCOMLOGO,
                        ISPADRAO = prodClasseEntity.ISPADRAO
                    };
                }

                return obj_prodClasse;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher ProdClasse (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns the class with the given IDCLASSE, or null when none exists. Errors go through
        /// Excecao rather than a wrapped message.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdClasse getProdClasseByIdClasse(int idClasse)
        {
            try
            {
                PRODCLASSE prodClasse = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODCLASSE
                                         where row.IDCLASSE == idClasse
                                         select row).FirstOrDefault();

                return getProdClasseByPK(prodClasse);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Lists the classes whose ATIVO is true, in database order, and returns an empty list when
        /// there are none.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdClasse> getProdClasseByTodasAtiva()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdClasse> lst_prodClasseModelo = new List<Modelos.BD_ProdClasse>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODCLASSE
                             where row.ATIVO == true
                             select row;
                foreach (var item in result)
                {
                    lst_prodClasseModelo.Add(getProdClasseByPK(item));
                }

                return lst_prodClasseModelo;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter classe do produto todas (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Both conditions must hold: a class that is active but not commercial, or commercial but
        /// inactive, is excluded. For example, a row with ATIVO true and ISCOMERCIAL false does not
        /// appear.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdClasse> getProdClasseByTodasAtivaIsComercial()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdClasse> lst_prodClasseModelo = new List<Modelos.BD_ProdClasse>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODCLASSE
                             where row.ATIVO == true && row.ISCOMERCIAL == true
                             select row;
                foreach (var item in result)
                {
                    lst_prodClasseModelo.Add(getProdClasseByPK(item));
                }

                return lst_prodClasseModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns only the IDCLASSESEMLOGO value of one class instead of a whole model. It reads
        /// through uNIPRODEntities, not through criarInstanciaUNIPRODEntities.
        /// </summary>
        public int? scalarProdClasseIdClasseSemLogoByIdClasse(int idClasse)
        {
            // The variable is declared outside the try block so it can be returned after it, and
            // it is assigned on both branches of the if.
            int? idClasseSemLogo;

            try
            {
                PRODCLASSE prodClasse = (from row in ConexaoEntity.uNIPRODEntities.PRODCLASSE
                                         where row.IDCLASSE == idClasse
                                         select row).FirstOrDefault();
                // A missing class gives null. A class found whose IDCLASSESEMLOGO is empty (if the
                // column allows that) also gives null, so a null result alone does not tell the
                // two cases apart.
                if(prodClasse == null)
		            idClasseSemLogo = null;
                else
                    idClasseSemLogo = prodClasse.IDCLASSESEMLOGO;

            }
            catch (Exception ex)
            {
                // This is the only method here that uses lancarExcecaoInnerException instead of
                // lancarExcecao; whatever that call returns is thrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }

            return idClasseSemLogo;
        }
        #endregion

        #region FORMA FISCAL

        /// <summary>
        /// Fiscal forms are keyed by the string CODFORMAFISCAL, not by an integer id; the mapper
        /// copies only the code and its description.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdFormaFiscal getProdFormaFiscalByPK(PRODFORMAFISCAL formaFiscalEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdFormaFiscal obj_prodFormaFiscal = null;

                if (formaFiscalEntity != null)
                {
                    obj_prodFormaFiscal = new Modelos.BD_ProdFormaFiscal
                    {
                        CODFORMAFISCAL = formaFiscalEntity.CODFORMAFISCAL,
                        DESCRICAO = formaFiscalEntity.DESCRICAO
                    };
                }

                return obj_prodFormaFiscal;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher ProdFormaFiscal (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// The match is an equality test on the string code inside the query, so any case or
        /// whitespace rules depend on how the database compares strings. It returns null when no
        /// code matches.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdFormaFiscal getFormaFiscalByCodFormaFiscal(string codFormaFiscal)
        {
            try
            {
                PRODFORMAFISCAL prodFormaFiscal = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODFORMAFISCALs
                                                   where row.CODFORMAFISCAL == codFormaFiscal
                                                   select row).FirstOrDefault();

                return getProdFormaFiscalByPK(prodFormaFiscal);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter forma fiscal por codigo (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns every fiscal form with no active filter, since neither the mapper nor this query
        /// uses an ATIVO field.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdFormaFiscal> getFormaFiscalByTodas()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdFormaFiscal> lst_prodFormaFiscalModelo = new List<Modelos.BD_ProdFormaFiscal>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODFORMAFISCALs
                             select row;
                foreach (var item in result)
                {
                    lst_prodFormaFiscalModelo.Add(getProdFormaFiscalByPK(item));
                }

                return lst_prodFormaFiscalModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region PAPEL

        /// <summary>
        /// Copies the paper id, description and ATIVO into a new BD_ProdPapel, or returns null for
        /// a null entity.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdPapel getProdPapelByPK(PRODPAPEL prodPapelEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdPapel obj_prodPapel = null;

                if (prodPapelEntity != null)
                {
                    obj_prodPapel = new Modelos.BD_ProdPapel
                    {
                        IDPAPEL = prodPapelEntity.IDPAPEL,
                        DESCRICAO = prodPapelEntity.DESCRICAO,
                        ATIVO = prodPapelEntity.ATIVO
                    };
                }

                return obj_prodPapel;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher ProdPapel (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns one paper by IDPAPEL, or null when the id is unknown.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdPapel getProdPapelByIdPapel(int idPapel)
        {
            try
            {
                PRODPAPEL prodPapel = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODPAPELs
                                       where row.IDPAPEL == idPapel
                                       select row).FirstOrDefault();

                return getProdPapelByPK(prodPapel);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter papel do produto por id (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Lists only papers whose ATIVO is true, so inactive papers appear only through the by-id
        /// lookup.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdPapel> getProdPapelByTodosAtivo()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdPapel> lst_prodPapelModelo = new List<Modelos.BD_ProdPapel>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODPAPELs
                             where row.ATIVO == true
                             select row;
                foreach (var item in result)
                {
                    lst_prodPapelModelo.Add(getProdPapelByPK(item));
                }

                return lst_prodPapelModelo;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter papel todos (DAOProducao): " + ex.Message, ex);
            }
        }
        #endregion

        #region PAPEL GRAMATURA

        /// <summary>
        /// IDPAPEL links the weight to its paper and is copied as a plain id. GRAMATURA is copied
        /// unchanged, without conversion or range check.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdPapelGramatura getPapelGramaturaByPK(PRODPAPELGRAMATURA papelGramaturaEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdPapelGramatura obj_papelGramatura = null;

                if (papelGramaturaEntity != null)
                {
                    obj_papelGramatura = new Modelos.BD_ProdPapelGramatura
                    {
                        IDPAPELGRAMATURA = papelGramaturaEntity.IDPAPELGRAMATURA,
                        IDPAPEL = papelGramaturaEntity.IDPAPEL,
                        GRAMATURA = papelGramaturaEntity.GRAMATURA,
                        DESCRICAO = papelGramaturaEntity.DESCRICAO,
                        ATIVO = papelGramaturaEntity.ATIVO
                    };
                }

                return obj_papelGramatura;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher ProdPapelGramatura (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns one paper weight by IDPAPELGRAMATURA whether it is active or not, or null when
        /// none matches.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdPapelGramatura getPapelGramaturaByIdPapelGramatura(int idPapelGramatura)
        {
            try
            {
                PRODPAPELGRAMATURA papelGramatura = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODPAPELGRAMATURAs
                                                     where row.IDPAPELGRAMATURA == idPapelGramatura
                                                     select row).FirstOrDefault();

                return getPapelGramaturaByPK(papelGramatura);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter papel gramatura do produto por id (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Lists every active paper weight across all papers; getPapelGramaturaByIdPapel narrows
        /// the same query to one paper.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdPapelGramatura> getPapelGramaturaByAtivo()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdPapelGramatura> lst_ListprodPapelGramaturaModelo = new List<Modelos.BD_ProdPapelGramatura>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODPAPELGRAMATURAs
                             where row.ATIVO == true
                             select row;
                foreach (var item in result)
                {
                    CamadaDados.Modelos.BD_ProdPapelGramatura obj_prodPapelGramaturaModelo = getPapelGramaturaByPK(item);

                    lst_ListprodPapelGramaturaModelo.Add(obj_prodPapelGramaturaModelo);
                }

                return lst_ListprodPapelGramaturaModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Besides matching IDPAPEL, this also requires ATIVO true. For example, a paper with three
        /// weights, one of them inactive, yields a list of two; an unknown idPapel yields an empty
        /// list.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdPapelGramatura> getPapelGramaturaByIdPapel(int idPapel)
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdPapelGramatura> lst_ListprodPapelGramaturaModelo = new List<Modelos.BD_ProdPapelGramatura>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODPAPELGRAMATURAs
                             where row.ATIVO == true && row.IDPAPEL == idPapel
                             select row;
                foreach (var item in result)
                {
                    CamadaDados.Modelos.BD_ProdPapelGramatura obj_prodPapelGramaturaModelo = getPapelGramaturaByPK(item);

                    lst_ListprodPapelGramaturaModelo.Add(obj_prodPapelGramaturaModelo);
                }

                return lst_ListprodPapelGramaturaModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region TRIBUTACAO

        /// <summary>
        /// Copies the taxation id, description, ATIVO and the USATRIBICMS flag as the entity holds
        /// them.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdTributacao getProdTributacaoByPK(PRODTRIBUTACAO prodTributacaoEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdTributacao obj_prodTributacao = null;

                if (prodTributacaoEntity != null)
                {
                    obj_prodTributacao = new Modelos.BD_ProdTributacao
                    {
                        IDPRODTRIBUTACAO = prodTributacaoEntity.IDPRODTRIBUTACAO,
                        DESCRICAO = prodTributacaoEntity.DESCRICAO,
                        ATIVO = prodTributacaoEntity.ATIVO,
                        USATRIBICMS = prodTributacaoEntity.USATRIBICMS
                    };
                }

                return obj_prodTributacao;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao preencher ProdTributacao (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Returns the taxation profile with the given IDPRODTRIBUTACAO, or null when none exists.
        /// Errors are wrapped with a message prefix.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdTributacao getProdTributacaoByIdProdTributacao(int idProdTributacao)
        {
            try
            {
                PRODTRIBUTACAO prodTributacao = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODTRIBUTACAOs
                                                 where row.IDPRODTRIBUTACAO == idProdTributacao
                                                 select row).FirstOrDefault();

                return getProdTributacaoByPK(prodTributacao);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter tributacao do produto por id (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Only taxation profiles whose ATIVO is true are listed.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdTributacao> getProdTributacaoByAtivos()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdTributacao> lst_prodTributacaoModelo = new List<Modelos.BD_ProdTributacao>();
                var result = from row in ConexaoEntity.uNIPRODEntities.PRODTRIBUTACAOs
                             where row.ATIVO == true
                             select row;
                foreach (var item in result)
                {
                    lst_prodTributacaoModelo.Add(getProdTributacaoByPK(item));
                }

                return lst_prodTributacaoModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region GRUPO COMISSAO

        /// <summary>
        /// The GrupoComissao entity uses other column names, so the mapping renames them: IDGrupo
        /// becomes IDGRUPOCOMISSAO, NomeGrupo becomes DESCRICAO and COMISSAO becomes PERCCOMISSAO.
        /// </summary>
        private CamadaDados.Modelos.BD_ProdGrupoComissao getProdGrupoComissaoByPK(GrupoComissao prodGrupoComissaoEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_ProdGrupoComissao obj_prodGrupoComissao = null;

                if (prodGrupoComissaoEntity != null)
                {
                    // ATIVO arrives as a number and is turned into a bool. Only the value 1 gives
                    // true; 0, 2 or any other value gives false.
                    obj_prodGrupoComissao = new Modelos.BD_ProdGrupoComissao
                    {
                        IDGRUPOCOMISSAO = prodGrupoComissaoEntity.IDGrupo,
                        DESCRICAO = prodGrupoComissaoEntity.NomeGrupo,
                        PERCCOMISSAO = prodGrupoComissaoEntity.COMISSAO,
                        ATIVO = prodGrupoComissaoEntity.ATIVO == 1 ? true : false
                    };
                }

                return obj_prodGrupoComissao;
            }
            catch (Exception ex)
            {
                // Unlike the other mappers, this one rethrows through Excecao rather than wrapping
                // the error with a message prefix.
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the commission group whose IDGrupo equals idGrupoComissao, or null when none
        /// matches.
        /// </summary>
        public CamadaDados.Modelos.BD_ProdGrupoComissao getProdGrupoComissaoByIdGrupoComissao(int idGrupoComissao)
        {
            try
            {
                // This lookup reads through uNIPRODEntities, unlike the other by-id methods, which
                // use criarInstanciaUNIPRODEntities.
                GrupoComissao grupoComissao = (from row in ConexaoEntity.uNIPRODEntities.GrupoComissao
                                               where row.IDGrupo == idGrupoComissao
                                               select row).FirstOrDefault();
                
                return getProdGrupoComissaoByPK(grupoComissao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns every commission group, active or not. Callers that want only active groups must
        /// check the mapped ATIVO, which is true only where the stored value was 1.
        /// </summary>
        public List<CamadaDados.Modelos.BD_ProdGrupoComissao> getProdGrupoComissaoByTodos()
        {
            try
            {
                List<CamadaDados.Modelos.BD_ProdGrupoComissao> lst_prodGrupoComissaoModelo = new List<Modelos.BD_ProdGrupoComissao>();
                var result = from row in ConexaoEntity.uNIPRODEntities.GrupoComissao
                             select row;
                foreach (var item in result)
                {
                    lst_prodGrupoComissaoModelo.Add(getProdGrupoComissaoByPK(item));
                }

                return lst_prodGrupoComissaoModelo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region PRODUTO

        /// <summary>
        /// Builds a BD_Produto from a PRODUTO row, field by field. The ids for category,
        /// subcategory, class, taxation, cost centre, paper, paper weight, stock location and
        /// commission group are copied as plain ids; none of the related rows is loaded.
        /// </summary>
        private CamadaDados.Modelos.BD_Produto getProdutoByPK(PRODUTO produtoEntity)
        {
            try
            {
                CamadaDados.Modelos.BD_Produto obj_produto = null;

                if (produtoEntity != null)
                {
                    // A property added to BD_Produto keeps its default value in every product this
                    // file returns until it is assigned in this initializer.
                    obj_produto = new Modelos.BD_Produto
                    {
                        IDPROD = produtoEntity.IDPROD,
                        IDPRODCOV = produtoEntity.IDPRODCOV,
                        NOMEFANTASIA = produtoEntity.NOMEFANTASIA,
                        DESCRICAO = produtoEntity.DESCRICAO,
                        ATIVO = produtoEntity.ATIVO,
                        MULTIPLO = produtoEntity.MULTIPLO,
                        PESOBRUTO = produtoEntity.PESOBRUTO,
                        PESOLIQUIDO = produtoEntity.PESOLIQUIDO,
                        ALTURA = produtoEntity.ALTURA,
                        LARGURA = produtoEntity.LARGURA,
                        GRAMATURA = produtoEntity.GRAMATURA,
                        IDCATEGORIA = produtoEntity.IDCATEGORIA,
                        IDSUBCATEGORIA = produtoEntity.IDSUBCATEGORIA,
                        IDCLASSE = produtoEntity.IDCLASSE,
                        IDPRODTRIBUTACAO = produtoEntity.IDPRODTRIBUTACAO,
                        IDCENTROCUSTO = produtoEntity.IDCENTROCUSTO,
                        IDPAPEL = produtoEntity.IDPAPEL,
                        IDPAPELGRAMATURA = produtoEntity.IDPAPELGRAMATURA,
                        IDPRODINSULMO = produtoEntity.IDPRODINSULMO,
                        IDPRODCAIXA = produtoEntity.IDPRODCAIXA,
                        IDLOCALESTOQUE = produtoEntity.IDLOCALESTOQUE,
                        CODUND = produtoEntity.CODUND,
                        COMPRAVENDA = produtoEntity.COMPRAVENDA,
                        CODFORMAFISCAL = produtoEntity.CODFORMAFISCAL,
                        CODNCM = produtoEntity.CODNCM,
                        CODREDUZIDO = produtoEntity.CODREDUZIDO,
                        ESTOQUEMINIMO = produtoEntity.ESTOQUEMINIMO,
                        ISINVENTARIAVEL = produtoEntity.ISINVENTARIAVEL,
                        CODUSUARIOCRIACAO = produtoEntity.CODUSUARIOCRIACAO,
                        DATACRIACAO = produtoEntity.DATACRIACAO,
                        ISCALANDRADA = produtoEntity.ISCALANDRADA,
                        QUANTIDADEPORVOLUME = produtoEntity.QUANTIDADEPORVOLUME,
                        CODIGOPROD = produtoEntity.CODIGOPROD,
                        ISFATURAFRANQUIA = produtoEntity.ISFATURAFRANQUIA,
                        CODCEST = produtoEntity.CODCEST,
                        IDEMPEXCLUSIVO = produtoEntity.IDEMPEXCLUSIVO,
                        IDGRUPOCOMISSAO = produtoEntity.IDGRUPOCOMISSAO
                    };
                }

                return obj_produto;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Returns the product whose IDPROD equals idProd, or null when none exists. A failure is
        /// wrapped with a message prefix that keeps the mapper's own message inside it.
        /// </summary>
        public CamadaDados.Modelos.BD_Produto getProdutoByIdProd(int idProd)
        {
            try
            {
                PRODUTO produto = (from row in ConexaoEntity.criarInstanciaUNIPRODEntities().PRODUTOes
                                   where row.IDPROD == idProd
                                   select row).FirstOrDefault();

                return getProdutoByPK(produto);
            }
            catch (System.Exception ex)
            {
                throw new System.Exception("- erro ao obter produto por id (DAOProducao): " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Looks a product up by its CODREDUZIDO string rather than its numeric id, reading through
        /// uNIPRODEntities, and returns null when no product has that code.
        /// </summary>
        public CamadaDados.Modelos.BD_Produto getProdutoByCodReduzido(string codReduzido)
        {
            try
            {
                // The query has no ordering, so if several products shared the same CODREDUZIDO,
                // which one FirstOrDefault returns would be up to the database.
                PRODUTO produto = (from row in ConexaoEntity.uNIPRODEntities.PRODUTOes
                                   where row.CODREDUZIDO == codReduzido
                                   select row).FirstOrDefault();

                return getProdutoByPK(produto);
            }
            catch (Exception ex)
            {
                // Errors from this lookup, including mapping errors, are rethrown through
                // Excecao.lancarExcecao rather than wrapped with a message prefix.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
