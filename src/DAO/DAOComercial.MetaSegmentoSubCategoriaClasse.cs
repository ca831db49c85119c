/*
 * Reads, inserts, updates and deletes three kinds of seller goal rows: client segment goals,
 * product sub-category goals and product class goals, each tied to a seller goal through
 * IDMETAVENDEDOR. Every method obtains its own context from
 * ConexaoEntity.criarInstanciaUNIPRODEntities, so no tracked state is shared between calls. Reads
 * build a LINQ to Entities query and hand it to a private filler that projects each row into a BD_
 * model, or into an SC_ model that also carries the related description. Writes load or create the
 * entity, change it and call SaveChanges on that same context. Every method rethrows any exception
 * through Excecao: reads use lancarExcecao, while writes and fillers use
 * lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using CamadaDados.Modelos;
using System.Data.Entity;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {

        #region Meta Cliente Segmento

        #region Script

        /// <summary>
        /// Looks up one client segment goal by its own id and returns the mapped model, or the
        /// default value when no row matches.
        /// </summary>
        public BD_MetaClienteSegmento GetMetaClienteSegmentoByIdMetaSegmento(int idMetaSegmento)
        {
            try
            {
                // The query is only composed here and runs nowhere yet; it executes inside the
                // filler, against the fresh context created on this line.
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METACLIENTESEGMENTO
                                  where meta.IDMETASEGMENTO == idMetaSegmento
                                  select meta);

                // The filler materializes a whole list, so FirstOrDefault here works in memory on
                // rows the database has already returned.
                return PreencherMetaClienteSegmento(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                // lancarExcecao returns an exception object that the throw statement raises, so
                // callers get that object and not the original exception.
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Looks up the goal that one seller goal holds for one client segment; both ids must
        /// match.
        /// </summary>
        public BD_MetaClienteSegmento GetMetaClienteSegmentoByIdMetaVendedorIdSegmento(int idMetaVendedor, int idSegmento)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METACLIENTESEGMENTO
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  && meta.IDSEGMENTO == idSegmento
                                  select meta);

                // Nothing in this code stops two rows from sharing the same seller and segment
                // pair; if they do, one is returned, and with no OrderBy the choice is left to the
                // database.
                return PreencherMetaClienteSegmento(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns every client segment goal of one seller goal as BD_ models.
        /// </summary>
        public List<BD_MetaClienteSegmento> GetMetaClienteSegmentoByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METACLIENTESEGMENTO
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  select meta);

                // An id with no rows gives an empty list rather than null, because the filler
                // always returns the result of ToList.
                return PreencherMetaClienteSegmento(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region Preencher Script

        /// <summary>
        /// Projects client segment goal rows into SC_ models that add the segment description to
        /// the four stored columns.
        /// </summary>
        private List<SC_MetaClienteSegmento> PreencherMetaClienteSegmentoScript(IQueryable<METACLIENTESEGMENTO> listaMetaEntity)
        {
            try
            {
                // The projection stays on the IQueryable, so Entity Framework turns the whole
                // select, the CLIENTESEGMENTO navigation included, into one SQL statement instead
                // of loading each related segment separately.
                return (from meta in listaMetaEntity
                        select new SC_MetaClienteSegmento
                        {
                            // Ids and VALORMETA are copied unchanged; only DESCRICAOSEGMENTO comes
                            // from the related segment row.
                            IDMETASEGMENTO = meta.IDMETASEGMENTO,
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDSEGMENTO = meta.IDSEGMENTO,
                            VALORMETA = meta.VALORMETA,
                            DESCRICAOSEGMENTO = meta.CLIENTESEGMENTO.DESCRICAO
                        }).ToList();
            }
            catch (Exception e)
            {
                // The fillers use the inner-exception variant, while the public readers that call
                // them use lancarExcecao, so a failure inside the query passes through both.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Same filter as GetMetaClienteSegmentoByIdMetaVendedor, but returns the SC_ shape with
        /// the segment description.
        /// </summary>
        public List<SC_MetaClienteSegmento> GetMetaClienteSegmentoScriptByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METACLIENTESEGMENTO
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  select meta);

                // For a seller goal with two segment goals this returns two SC_ items, each
                // carrying its own DESCRICAOSEGMENTO.
                return PreencherMetaClienteSegmentoScript(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region Script

        /// <summary>
        /// Overwrites the segment and goal value of one existing client segment goal;
        /// IDMETAVENDEDOR is left as it is.
        /// </summary>
        public void UpdateMetaClienteSegmentoByIdMetaSegmento(int idMetaSegmento, int idSegmento, decimal valorMeta)
        {
            try
            {
                // The context is kept in a local because the entity must be loaded and saved
                // through the same instance; SaveChanges on another context would see no change.
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // Loads the tracked entity, so the assignments below are recorded by the context's
                // change tracking.
                METACLIENTESEGMENTO meta = (from liMeta in conexaoEntity.METACLIENTESEGMENTO
                                where liMeta.IDMETASEGMENTO == idMetaSegmento
                                select liMeta).FirstOrDefault();

                // An id with no row ends the method quietly: nothing is written, no exception is
                // raised, and the caller cannot tell.
                if (meta != null)
                {
                    // Both fields are always assigned, even when they equal the stored values.
                    meta.IDSEGMENTO = idSegmento;
                    meta.VALORMETA = valorMeta;

                    // Sends the two changed columns to the database in one SaveChanges call.
                    conexaoEntity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion

        #region Script

        /// <summary>
        /// Creates a client segment goal for a seller goal and returns the id of the new row.
        /// </summary>
        public int InsertMetaClienteSegmento(int idMetaVendedor, int idSegmento,
                                                        decimal valorMeta)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // IDMETASEGMENTO is not set, so the new row's key is left for the database and the
                // save to supply.
                METACLIENTESEGMENTO meta = new METACLIENTESEGMENTO()
                {
                    IDMETAVENDEDOR = idMetaVendedor,
                    IDSEGMENTO = idSegmento,
                    VALORMETA = valorMeta
                };

                conexaoEntity.METACLIENTESEGMENTO.Add(meta);
                // The entity is written only here; Add alone just marks it for insertion in this
                // context.
                conexaoEntity.SaveChanges();

                // The key is read after SaveChanges, which is where Entity Framework writes back a
                // store-generated key; read before the save, it would still be zero.
                return meta.IDMETASEGMENTO;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Removes one client segment goal by id and does nothing when the id matches no row.
        /// </summary>
        public void DeleteMetaClienteSegmentoByIdMetaSegmento(int idMetaSegmento)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // Remove requires an entity tracked by this context, so the row is fetched first
                // through the same conexaoEntity.
                METACLIENTESEGMENTO meta = (from liMeta in conexaoEntity.METACLIENTESEGMENTO
                                where liMeta.IDMETASEGMENTO == idMetaSegmento
                                select liMeta).FirstOrDefault();

                if (meta != null)
                {
                    // Remove only marks the entity; the DELETE is issued by the SaveChanges that
                    // follows, so both calls are needed, in this order.
                    conexaoEntity.METACLIENTESEGMENTO.Remove(meta);
                    conexaoEntity.SaveChanges();
                }

            }
            catch (Exception e)
            {
                // Failures while loading, removing or saving all reach the caller through
                // lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion

        #endregion

        #region Meta Produto Sub-Categoria

        #region Preencher Entity

        /// <summary>
        /// Maps sub-category goal rows to BD_MetaProdSubCategoria with the four stored columns only
        /// and no related description.
        /// </summary>
        private List<BD_MetaProdSubCategoria> PreencherMetaProdSubCategoria(IQueryable<METAPRODSUBCATEGORIA> listaMetaEntity)
        {
            try
            {
                // ToList runs the query here, so the list holds plain models that no longer depend
                // on the context.
                return (from meta in listaMetaEntity
                        select new BD_MetaProdSubCategoria
                        {
                            IDMETASUBCATEGORIA = meta.IDMETASUBCATEGORIA,
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDSUBCATEGORIA = meta.IDSUBCATEGORIA,
                            VALORMETA = meta.VALORMETA
                        }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }

        }
        #endregion

        #region Script

        /// <summary>
        /// Looks up one sub-category goal by its own id; no match gives the default value.
        /// </summary>
        public BD_MetaProdSubCategoria GetMetaProdSubCategoriaByIdMetaSubCategoria(int idMetaSubCategoria)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODSUBCATEGORIA
                                  where meta.IDMETASUBCATEGORIA == idMetaSubCategoria
                                  select meta);

                // The query passes through the list-building filler first, so at most one matching
                // row is taken from a fully built list.
                return PreencherMetaProdSubCategoria(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Finds the goal one seller goal holds for one product sub-category; both ids must match.
        /// </summary>
        public BD_MetaProdSubCategoria GetMetaProdSubCategoriaByIdMetaVendedorIdSubCategoria(int idMetaVendedor, int idSubCategoria)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODSUBCATEGORIA
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  && meta.IDSUBCATEGORIA == idSubCategoria
                                  select meta);

                // If the pair occurs more than once, one row is returned, and with no OrderBy
                // which one is not fixed.
                return PreencherMetaProdSubCategoria(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Returns all sub-category goals of one seller goal, or an empty list when there are none.
        /// </summary>
        public List<BD_MetaProdSubCategoria> GetMetaProdSubCategoriaByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODSUBCATEGORIA
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  select meta);

                // The filler runs the query, so the rows are read at this point and not later by
                // the caller.
                return PreencherMetaProdSubCategoria(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region Preencher Script

        /// <summary>
        /// Projects sub-category goal rows into SC_ models that add the sub-category description
        /// from PRODSUBCATEGORIA.
        /// </summary>
        private List<SC_MetaProdSubCategoria> PreencherMetaProdSubCategoriaScript(IQueryable<METAPRODSUBCATEGORIA> listaMetaEntity)
        {
            try
            {
                return (from meta in listaMetaEntity
                        select new SC_MetaProdSubCategoria
                        {
                            // DESCRICAOSUBCATEGORIA is read through the PRODSUBCATEGORIA
                            // navigation inside the same SQL query as the goal columns.
                            IDMETASUBCATEGORIA = meta.IDMETASUBCATEGORIA,
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDSUBCATEGORIA = meta.IDSUBCATEGORIA,
                            VALORMETA = meta.VALORMETA,
                            DESCRICAOSUBCATEGORIA = meta.PRODSUBCATEGORIA.DESCRICAO
                        }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion

        #region Script

        /// <summary>
        /// Same filter as GetMetaProdSubCategoriaByIdMetaVendedor, but returns the SC_ shape with
        /// descriptions.
        /// </summary>
        public List<SC_MetaProdSubCategoria> GetMetaProdSubCategoriaScriptByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODSUBCATEGORIA
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  select meta);

                return PreencherMetaProdSubCategoriaScript(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Changes the sub-category and goal value of an existing sub-category goal, keeping its
        /// seller goal.
        /// </summary>
        public void UpdateMetaProdSubCategoriaByIdMetaSubCategoria(int idMetaSubCategoria, int idSubCategoria, decimal valorMeta)
        {
            try
            {
                // One context serves both the load and the save, as the change tracking needs.
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                METAPRODSUBCATEGORIA meta = (from liMeta in conexaoEntity.METAPRODSUBCATEGORIA
                                where liMeta.IDMETASUBCATEGORIA == idMetaSubCategoria
                                select liMeta).FirstOrDefault();

                // A missing id is silently ignored, with nothing saved and no error.
                if (meta != null)
                {
                    meta.IDSUBCATEGORIA = idSubCategoria;
                    meta.VALORMETA = valorMeta;

                    conexaoEntity.SaveChanges();
                }

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Inserts a sub-category goal and returns the key assigned to it by the save.
        /// </summary>
        public int InsertMetaProdSubCategoria(int idMetaVendedor, int idSubCategoria,
                                                        decimal valorMeta)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                METAPRODSUBCATEGORIA meta = new METAPRODSUBCATEGORIA()
                {
                    IDMETAVENDEDOR = idMetaVendedor,
                    IDSUBCATEGORIA = idSubCategoria,
                    VALORMETA = valorMeta
                };

                conexaoEntity.METAPRODSUBCATEGORIA.Add(meta);
                // Until this call the row exists only in the context; an error here leaves the
                // database unchanged for this row.
                conexaoEntity.SaveChanges();

                // IDMETASUBCATEGORIA holds the new key only after SaveChanges has run.
                return meta.IDMETASUBCATEGORIA;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Deletes one sub-category goal by id; an id with no row is a no-op.
        /// </summary>
        public void DeleteMetaProdSubCategoriaByIdMetaSubCategoria(int idMetaSubCategoria)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // Loading through conexaoEntity attaches the entity, which Remove needs.
                METAPRODSUBCATEGORIA meta = (from liMeta in conexaoEntity.METAPRODSUBCATEGORIA
                                where liMeta.IDMETASUBCATEGORIA == idMetaSubCategoria
                                select liMeta).FirstOrDefault();

                if (meta != null)
                {
                    conexaoEntity.METAPRODSUBCATEGORIA.Remove(meta);
                    // The DELETE is sent by this SaveChanges, after Remove has marked the entity.
                    conexaoEntity.SaveChanges();
                }

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #endregion

        #region Meta Produto Classe

        #region Preencher Entity

        /// <summary>
        /// Maps class goal rows to BD_MetaProdClasse with the four stored columns and no
        /// description.
        /// </summary>
        private List<BD_MetaProdClasse> PreencherMetaProdClasse(IQueryable<METAPRODCLASSE> listaMetaEntity)
        {
            try
            {
                // The select is translated to SQL and the results are built into a list right away
                // by ToList.
                return (from meta in listaMetaEntity
                        select new BD_MetaProdClasse
                        {
                            IDMETACLASSE = meta.IDMETACLASSE,
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDCLASSE = meta.IDCLASSE,
                            VALORMETA = meta.VALORMETA
                        }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Fetches one class goal by its id; no match gives the default value.
        /// </summary>
        public BD_MetaProdClasse GetMetaProdClasseByIdMetaClasse(int idMetaClasse)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODCLASSE
                                  where meta.IDMETACLASSE == idMetaClasse
                                  select meta);

                // The filler builds the full result list, and FirstOrDefault then takes its first
                // element in memory.
                return PreencherMetaProdClasse(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Finds the goal one seller goal holds for one product class, matching both ids.
        /// </summary>
        public BD_MetaProdClasse GetMetaProdClasseByIdMetaVendedorIdClasse(int idMetaVendedor, int idClasse)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODCLASSE
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  && meta.IDCLASSE == idClasse
                                  select meta);

                // Should several rows share this pair, one is returned, and which one is not fixed
                // because the query has no ordering.
                return PreencherMetaProdClasse(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Lists every class goal of a seller goal; an id with no rows yields an empty list.
        /// </summary>
        public List<BD_MetaProdClasse> GetMetaProdClasseByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODCLASSE
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  select meta);

                // The list is fully read here, before the context created above goes out of use.
                return PreencherMetaProdClasse(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region Preencher Script

        /// <summary>
        /// Projects class goal rows into SC_ models that add DESCRICAOCLASSE from the PRODCLASSE
        /// navigation.
        /// </summary>
        private List<SC_MetaProdClasse> PreencherMetaProdClasseScript(IQueryable<METAPRODCLASSE> listaMetaEntity)
        {
            try
            {
                return (from meta in listaMetaEntity
                        select new SC_MetaProdClasse
                        {
                            // The first four fields mirror PreencherMetaProdClasse; the
                            // description is the only addition.
                            IDMETACLASSE = meta.IDMETACLASSE,
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDCLASSE = meta.IDCLASSE,
                            VALORMETA = meta.VALORMETA,
                            DESCRICAOCLASSE = meta.PRODCLASSE.DESCRICAO
                        }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Returns the class goals of a seller goal in the SC_ shape, with each class description.
        /// </summary>
        public List<SC_MetaProdClasse> GetMetaProdClasseScriptByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAPRODCLASSE
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  select meta);

                return PreencherMetaProdClasseScript(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region Script

        /// <summary>
        /// Updates the class and goal value of an existing class goal, leaving its seller goal
        /// unchanged.
        /// </summary>
        public void UpdateMetaProdClasseByIdMetaClasse(int idMetaClasse, int idClasse, decimal valorMeta)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                METAPRODCLASSE meta = (from liMeta in conexaoEntity.METAPRODCLASSE
                                where liMeta.IDMETACLASSE == idMetaClasse
                                select liMeta).FirstOrDefault();

                // With no matching row nothing is saved and no exception is raised.
                if (meta != null)
                {
                    meta.IDCLASSE = idClasse;
                    meta.VALORMETA = valorMeta;

                    // Both assigned columns are written by this one SaveChanges on the context
                    // that loaded the entity.
                    conexaoEntity.SaveChanges();
                }

            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Adds a class goal for a seller goal and returns the new row's key.
        /// </summary>
        public int InsertMetaProdClasse(int idMetaVendedor, int idClasse,
                                                        decimal valorMeta)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                METAPRODCLASSE meta = new METAPRODCLASSE()
                {
                    IDMETAVENDEDOR = idMetaVendedor,
                    IDCLASSE = idClasse,
                    VALORMETA = valorMeta
                };

                conexaoEntity.METAPRODCLASSE.Add(meta);
                conexaoEntity.SaveChanges();

                // The returned id is read after SaveChanges, once the save has filled in the
                // store-generated key.
                return meta.IDMETACLASSE;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Deletes one class goal by id and skips the delete when no row matches.
        /// </summary>
        public void DeleteMetaProdClasseByIdMetaClasse(int idMetaClasse)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                METAPRODCLASSE meta = (from liMeta in conexaoEntity.METAPRODCLASSE
                                where liMeta.IDMETACLASSE == idMetaClasse
                                select liMeta).FirstOrDefault();

                // Only a found entity, tracked by conexaoEntity, can be removed; the null check
                // avoids passing null to Remove.
                if (meta != null)
                {
                    conexaoEntity.METAPRODCLASSE.Remove(meta);
                    conexaoEntity.SaveChanges();
                }

            }
            catch (Exception e)
            {
                // Any failure in the lookup, Remove or SaveChanges reaches the caller through
                // lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion

        #endregion
    }
}
