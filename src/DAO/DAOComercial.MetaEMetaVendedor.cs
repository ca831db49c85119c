/*
 * Maps and maintains the monthly goal (META) and each seller's share of it (METAVENDEDOR), and
 * maps goals per client segment. Each public method gets its context from
 * ConexaoEntity.criarInstanciaUNIPRODEntities. The write methods keep that context in a local, so
 * the query, the change and SaveChanges all use the same object. Reads build an IQueryable and
 * pass it to a Preencher method: its projection makes the database return only the mapped columns,
 * and its ToList runs the query. InsertMeta returns IDMETA, which InsertMetaVendedor takes as
 * idMeta. InsertMetaVendedor returns IDMETAVENDEDOR, which the segment mapper carries. Updates and
 * deletes that find no row return without error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {

        #region Meta

        #region Preencher Entity

        /// <summary>
        /// Converte as metas do mês em BD_Meta; a consulta roda uma vez, no ToList.
        /// </summary>
        private List<BD_Meta> PreencherMeta(IQueryable<META> listaMetaEntity)
        {
            try
            {
                // The projection sits inside the query, so the database returns only these four
                // columns. ToList is where the caller's query actually runs.
                return (from meta in listaMetaEntity
                        select new BD_Meta
                        {
                            IDMETA = meta.IDMETA,
                            DATAMETA = meta.DATAMETA,
                            DIAUTEIS = meta.DIAUTEIS,
                            VALORPATRONAL = meta.VALORPATRONAL
                        }).ToList();
            }
            catch (Exception e)
            {
                // This mapper uses the inner-exception variant. The public readers that call it
                // then wrap the result again with lancarExcecao.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        public BD_Meta GetMetaByIdMeta(int idMeta)
        {
            try
            {
                // Only builds the query here; PreencherMeta runs it.
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().META
                                  where meta.IDMETA == idMeta
                                  select meta);

                // Nulo quando a meta não existe.
                return PreencherMeta(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Meta gravada com a mesma data: quem grava e quem busca usam o mesmo dia do mês.
        /// </summary>
        public BD_Meta GetMetaByDataMeta(DateTime dataMeta)
        {
            try
            {
                // Compares DATAMETA exactly, time part included. A goal stored at midnight on the
                // first of the month is not found by a date with another day or a time of day.
                // There is no OrderBy, so with a repeated DATAMETA the database picks the row.
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().META
                                  where meta.DATAMETA == dataMeta
                                  select meta);

                return PreencherMeta(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Troca só o valor patronal; um idMeta que não existe é ignorado sem erro.
        /// </summary>
        public void UpdateMetaValorPatronalByIdMeta(int idMeta, decimal valorPatronal)
        {
            try
            {
                // Kept in a local so the entity loaded below is tracked by the same context whose
                // SaveChanges writes it.
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                META meta = (from liMeta in conexaoEntity.META
                             where liMeta.IDMETA == idMeta
                             select liMeta).FirstOrDefault();

                // A missing goal skips the save, so the call returns without doing anything.
                if (meta != null)
                {
                    meta.VALORPATRONAL = valorPatronal;

                    // Change tracking marks only VALORPATRONAL as modified, so DIAUTEIS and
                    // DATAMETA keep their stored values.
                    conexaoEntity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Troca os dias úteis e o valor patronal juntos; um idMeta que não existe é ignorado sem erro.
        /// </summary>
        public void UpdateMetaDiasUteisValorByIdMeta(int idMeta, int diasUteis, decimal valorPatronal)
        {
            try
            {
                // Same single-context pattern as the update above, so the tracked META and
                // SaveChanges share one context.
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                META meta = (from liMeta in conexaoEntity.META
                             where liMeta.IDMETA == idMeta
                             select liMeta).FirstOrDefault();

                if (meta != null)
                {
                    meta.DIAUTEIS = diasUteis;
                    // Both properties change before the single SaveChanges, so they are written in
                    // one commit and never separately.
                    meta.VALORPATRONAL = valorPatronal;

                    conexaoEntity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// Grava a meta do mês e devolve a chave que o banco gerou.
        /// </summary>
        public int InsertMeta(DateTime dataMeta, int diasUteis, decimal valorPatronal)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // DATAMETA is stored exactly as given. GetMetaByDataMeta finds this row later only
                // with the very same value.
                META meta = new META()
                {
                    DATAMETA = dataMeta,
                    DIAUTEIS = diasUteis,
                    VALORPATRONAL = valorPatronal
                };

                conexaoEntity.META.Add(meta);
                // IDMETA só é preenchido pelo SaveChanges.
                conexaoEntity.SaveChanges();

                // Read after SaveChanges. A failed save leaves through the catch, and no key is
                // returned.
                return meta.IDMETA;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #endregion

        #region Meta Vendedor

        #region Preencher Entity

        /// <summary>
        /// Maps METAVENDEDOR rows in the same way PreencherMeta maps goals. Only these four columns
        /// are selected, and ToList runs the query.
        /// </summary>
        private List<BD_MetaVendedor> PreencherMetaVendedor(IQueryable<METAVENDEDOR> listaMetaEntity)
        {
            try
            {
                return (from meta in listaMetaEntity
                        select new BD_MetaVendedor
                        {
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDMETA = meta.IDMETA,
                            IDVEN = meta.IDVEN,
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

        public BD_MetaVendedor GetMetaVendedorByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                // The filter is on IDMETAVENDEDOR, so FirstOrDefault below gives that one row or
                // null.
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAVENDEDOR
                                  where meta.IDMETAVENDEDOR == idMetaVendedor
                                  select meta);

                return PreencherMetaVendedor(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_MetaVendedor GetMetaVendedorByIdMetaIdVen(int idMeta, int idVen)
        {
            try
            {
                // Matches one seller within one month's goal. The result is null when that seller
                // has no share yet, for example before InsertMetaVendedor has run for the pair.
                // There is no OrderBy, so with a repeated pair the database picks the row.
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAVENDEDOR
                                  where meta.IDMETA == idMeta
                                  && meta.IDVEN == idVen
                                  select meta);

                return PreencherMetaVendedor(metaEntity).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_MetaVendedor> GetMetaVendedorByIdMeta(int idMeta)
        {
            try
            {
                // Returns every seller row of the goal, in database order, or an empty list when
                // the goal has none.
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAVENDEDOR
                                  where meta.IDMETA == idMeta
                                  select meta);

                return PreencherMetaVendedor(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region Preencher Script

        /// <summary>
        /// Versão de tela das metas dos vendedores, com o nome do vendedor na mesma consulta.
        /// </summary>
        private List<SC_MetaVendedor> PreencherMetaVendedorScript(IQueryable<METAVENDEDOR> listaMetaEntity)
        {
            try
            {
                // meta.VENDEDOR.NOME becomes a join with the seller table in the same SQL, so
                // names arrive without one query per row.
                return (from meta in listaMetaEntity
                        select new SC_MetaVendedor
                        {
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDMETA = meta.IDMETA,
                            IDVEN = meta.IDVEN,
                            VALORMETA = meta.VALORMETA,
                            NOMEVENDEDOR = meta.VENDEDOR.NOME
                        }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Script

        public List<SC_MetaVendedor> GetMetaVendedorScriptByIdMeta(int idMeta)
        {
            try
            {
                var metaEntity = (from meta in ConexaoEntity.criarInstanciaUNIPRODEntities().METAVENDEDOR
                                  where meta.IDMETA == idMeta
                                  select meta);

                // Uses the same filter as GetMetaVendedorByIdMeta, but the result also carries
                // each seller's name.
                return PreencherMetaVendedorScript(metaEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Troca o vendedor e o valor de uma meta de vendedor; um id que não existe é ignorado sem erro.
        /// </summary>
        public void UpdateMetaVendedorByIdMetaVendedor(int idMetaVendedor, int idVen, decimal valorMeta)
        {
            try
            {
                // Kept in a local so the tracked row and SaveChanges share one context.
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                METAVENDEDOR meta = (from liMeta in conexaoEntity.METAVENDEDOR
                                     where liMeta.IDMETAVENDEDOR == idMetaVendedor
                                     select liMeta).FirstOrDefault();

                if (meta != null)
                {
                    // Changing IDVEN moves the row to another seller and leaves IDMETA alone. The
                    // new value goes in the same SaveChanges as IDVEN.
                    meta.IDVEN = idVen;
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

        #region Insert

        /// <summary>
        /// Grava a meta do vendedor no mês e devolve a chave gerada, que as metas por segmento,
        /// subcategoria e classe usam.
        /// </summary>
        public int InsertMetaVendedor(int idMeta, int idVen, decimal valorMeta)
        {
            try
            {
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                // idMeta links the row to a month's goal, such as the key InsertMeta returns.
                // IDMETAVENDEDOR is left for the database to fill and is read back after
                // SaveChanges.
                METAVENDEDOR meta = new METAVENDEDOR()
                {
                    IDMETA = idMeta,
                    IDVEN = idVen,
                    VALORMETA = valorMeta
                };

                // Add only marks the row for insertion. The insert itself happens in SaveChanges
                // on the next line.
                conexaoEntity.METAVENDEDOR.Add(meta);
                conexaoEntity.SaveChanges();

                return meta.IDMETAVENDEDOR;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region Delete

        /// <summary>
        /// Apaga pela chave; um id que não existe não faz nada.
        /// </summary>
        public void DeleteMetaVendedorByIdMetaVendedor(int idMetaVendedor)
        {
            try
            {
                // Kept in a local so the entity that is found and the Remove and SaveChanges all
                // use one context.
                UNIPRODEntities conexaoEntity = ConexaoEntity.criarInstanciaUNIPRODEntities();

                METAVENDEDOR meta = (from liMeta in conexaoEntity.METAVENDEDOR
                                     where liMeta.IDMETAVENDEDOR == idMetaVendedor
                                     select liMeta).FirstOrDefault();

                // When the id is missing, neither Remove nor SaveChanges runs.
                if (meta != null)
                {
                    conexaoEntity.METAVENDEDOR.Remove(meta);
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

        #region Meta Cliente Segmento

        #region Preencher Entity

        /// <summary>
        /// Converte as metas por segmento de cliente em BD_MetaClienteSegmento; a consulta roda uma
        /// vez, no ToList.
        /// </summary>
        private List<BD_MetaClienteSegmento> PreencherMetaClienteSegmento(IQueryable<METACLIENTESEGMENTO> listaMetaEntity)
        {
            try
            {
                // Maps the four columns of METACLIENTESEGMENTO. Each row's IDMETAVENDEDOR is a
                // seller row key such as the one InsertMetaVendedor returns, and ToList runs the
                // query.
                return (from meta in listaMetaEntity
                        select new BD_MetaClienteSegmento
                        {
                            IDMETASEGMENTO = meta.IDMETASEGMENTO,
                            IDMETAVENDEDOR = meta.IDMETAVENDEDOR,
                            IDSEGMENTO = meta.IDSEGMENTO,
                            VALORMETA = meta.VALORMETA
                        }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #endregion
    }
}
