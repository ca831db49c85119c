/*
 * Data access for editions (the EDICAO rows), their status tables, the edition–ink links and the
 * ink catalogue, as part of the partial DAOComercial class. Reads go through
 * ConexaoEntity.uNIPRODEntities, and writes call SaveChanges on
 * ConexaoEntity.uNIPRODEntitiesModificacao. Private helpers either map one entity to a BD_ model,
 * returning null for a null entity, or project an IQueryable into SC_ rows in one query; the
 * public getters build the filter and hand it to them. Update and delete methods look the row up
 * by key and do nothing when it is missing. Every method catches any exception and rethrows
 * through an Excecao helper, except insertEdicao, which throws its own message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region Edicao

        /// <summary>
        /// Takes an unexecuted query of editions, so callers can filter it first, and returns one
        /// SC_EdicaoEmAnalise per edition. CODARQUIVO is joined to the client id, which is cast to
        /// int? so both join keys have the same type. An edition whose CODARQUIVO is null matches
        /// no client and gets a null NOMEFANTASIACLIENTE. DESCCYRELSTATUS is read through the
        /// CYRELSTATUS navigation within the same query.
        /// </summary>
        static List<SC_EdicaoEmAnalise> preencherEdicaoEmAnalise(IQueryable<EDICAO> listaEdicao)
        {
            try
            {
                // The whole projection is translated to one SQL query and runs at ToList. Inside a
                // LINQ to Entities projection, a missing client makes NOMEFANTASIACLIENTE null
                // instead of throwing, so jobs with no matching client still appear in the list (a
                // left join: o substituto SQLite não traduz um FirstOrDefault na projeção, que vira
                // APPLY).
                return (from row in listaEdicao
                        join cliente in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.CODARQUIVO equals (int?)cliente.IDCLIENTE into clientes
                        from cliente in clientes.DefaultIfEmpty()
                        select new { row, CLIENTE = cliente }).
                                         Select(row => new SC_EdicaoEmAnalise
                                         {
                                             NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                                             DESCCYRELSTATUS = row.row.CYRELSTATUS.DESCRICAO,
                                             IDEDICAO = row.row.IDEDICAO,
                                             NOMEEDICAO = row.row.DESCRICAO,
                                             TINTAS = row.row.TINTAS,
                                             DATACRIACAO = row.row.DATACRIACAO,
                                             ATIVO = row.row.ATIVO,
                                             IDSTATUSCYREL = row.row.IDSTATUSCYREL,
                                             QUANTCYREL = row.row.QUANTCYREL,
                                             CODARQUIVO = row.row.CODARQUIVO,
                                             ISLOGO = row.row.ISLOGO
                                         }).
                                         ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Creates one edition and returns its key. ISLOGO can be set only here, because
        /// updateEdicaoDetalhesByIdEdicao does not write it.
        /// </summary>
        public int insertEdicao(string descricao, string tintas, DateTime dataCriacao, bool ativo, byte statusSylerel, int quantSylerel, int? codArquivo, bool isLogo)
        {
            try
            {
                EDICAO edicao = new EDICAO
                {
                    DESCRICAO = descricao,
                    TINTAS = tintas,
                    DATACRIACAO = dataCriacao,
                    ATIVO = ativo,
                    IDSTATUSCYREL = statusSylerel,
                    QUANTCYREL = quantSylerel,
                    CODARQUIVO = codArquivo,
                    ISLOGO = isLogo
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.EDICAO.Add(edicao);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // Read after SaveChanges, because that is when Entity Framework writes a
                // store-generated key back onto the entity; before the save it would still hold
                // the default value.
                return edicao.IDEDICAO;
            }
            catch (Exception e)
            {
                // Prefers the inner exception's message, which usually carries the database error,
                // and keeps the original exception as InnerException so the full chain is still
                // available.
                throw new Exception("- erro ao inserir Edicao (DAOComercial): " + (e.InnerException != null ? e.InnerException.Message : e.Message), e);
            }
        }

        /// <summary>
        /// Replaces only TINTAS. An idEdicao with no matching row is ignored silently, so callers
        /// get no signal that nothing changed.
        /// </summary>
        public void updateEdicaoTintasByIdEdicao(int idEdicao, string tintas)
        {
            try
            {
                // FirstOrDefault returns null instead of throwing when no edition has this key.
                // The null check below turns that case into a no-op.
                EDICAO edicao = ConexaoEntity.uNIPRODEntities.EDICAO.FirstOrDefault(row => row.IDEDICAO == idEdicao);
                if (edicao != null)
                {
                    edicao.TINTAS = tintas;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Replaces only the description. A missing idEdicao is ignored, as in the other updates.
        /// </summary>
        public void updateEdicaoDescricaoByIdEdicao(int idEdicao, string descricao)
        {
            try
            {
                EDICAO edicao = ConexaoEntity.uNIPRODEntities.EDICAO.FirstOrDefault(row => row.IDEDICAO == idEdicao);
                if (edicao != null)
                {
                    edicao.DESCRICAO = descricao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Sets the active flag and the status together, so a caller changes both with one save and
        /// cannot save one without the other.
        /// </summary>
        public void updateEdicaoAtivoStatusSylerelByIdEdicao(int idEdicao, bool ativo, int idStatusSylerel)
        {
            try
            {
                EDICAO edicao = ConexaoEntity.uNIPRODEntities.EDICAO.FirstOrDefault(row => row.IDEDICAO == idEdicao);
                if (edicao != null)
                {
                    edicao.ATIVO = ativo;
                    // Takes an int here, while insertEdicao takes a byte and
                    // updateEdicaoDetalhesByIdEdicao takes a byte?. All three are assigned to the
                    // same IDSTATUSCYREL property.
                    edicao.IDSTATUSCYREL = idStatusSylerel;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Overwrites every listed field, so callers must pass the current value of anything they
        /// mean to keep. A null idStatusSylerel or codArquivo clears that column rather than leaving
        /// it alone.
        /// </summary>
        public void updateEdicaoDetalhesByIdEdicao(int idEdicao, string descricao, string tintas, bool ativo, byte? idStatusSylerel, int quantSylerel, int? codArquivo)
        {
            try
            {
                // No row for idEdicao means no fields are written and no exception is raised.
                EDICAO edicao = ConexaoEntity.uNIPRODEntities.EDICAO.FirstOrDefault(row => row.IDEDICAO == idEdicao);
                if (edicao != null)
                {
                    // ISLOGO is not among the assigned fields, so it keeps whatever value it
                    // already had.
                    edicao.DESCRICAO = descricao;
                    edicao.TINTAS = tintas;
                    edicao.ATIVO = ativo;
                    edicao.IDSTATUSCYREL = idStatusSylerel;
                    edicao.QUANTCYREL = quantSylerel;
                    edicao.CODARQUIVO = codArquivo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Toggles only ATIVO, leaving the status untouched;
        /// updateEdicaoAtivoStatusSylerelByIdEdicao changes both.
        /// </summary>
        public void updateEdicaoAtivoByIdEdicao(int idEdicao, bool ativo)
        {
            try
            {
                EDICAO edicao = ConexaoEntity.uNIPRODEntities.EDICAO.FirstOrDefault(row => row.IDEDICAO == idEdicao);
                if (edicao != null)
                {
                    edicao.ATIVO = ativo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// Checks whether product idProd already has an active edition with this name, and returns
        /// that edition's id, or null if there is none.
        /// </summary>
        public int? scalarJaExisteNomeEdicao(int idProd, string nomeEdicao)
        {
            try
            {
                // Both sides are upper-cased, so "Natal" and "NATAL" count as the same name.
                // Inactive editions are skipped, so a name used only by a deactivated edition is
                // reported as free. Only editions linked to the product through CLIENTEPRODEDICAOs
                // are searched.
                CLIENTEPRODEDICAO edicao = ConexaoEntity.uNIPRODEntities.CLIENTEPRODEDICAOs.FirstOrDefault(row => row.IDPRD == idProd && row.EDICAO.DESCRICAO.ToUpper() == nomeEdicao.ToUpper() && row.EDICAO.ATIVO == true);
                return edicao == null ? null : (int?)edicao.IDEDICAO;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion
        #region EdicaoSylerelStatus

        /// <summary>
        /// Copies a status entity into its model field by field. A null entity gives a null model,
        /// so callers pass FirstOrDefault results straight in.
        /// </summary>
        BD_EdicaoSylerelStatus getEdicaoSylerelStatusByPK(EDICAOCYRELSTATUS entity)
        {
            try
            {
                BD_EdicaoSylerelStatus modelo = null;
                if (entity != null)
                {
                    modelo = new BD_EdicaoSylerelStatus
                    {
                        IDSTATUSCYREL = entity.IDSTATUSCYREL,
                        ATIVOEDICAO = entity.ATIVOEDICAO,
                        DESCRICAO = entity.DESCRICAO,
                        MOSTRAMOV = entity.MOSTRAMOV,
                        EMISSAOMOV = entity.EMISSAOMOV
                    };
                }
                return modelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_EdicaoSylerelStatus getEdicaoSylerelStatusByAtivoStatus(int idStatusSylerel, bool ativo)
        {
            try
            {
                // Finds the status row for this status id and active-flag pair. If no row has that
                // pair, the method returns null rather than throwing.
                EDICAOCYRELSTATUS entity = ConexaoEntity.uNIPRODEntities.EDICAOCYRELSTATUS.FirstOrDefault(row => row.IDSTATUSCYREL == idStatusSylerel && row.ATIVOEDICAO == ativo);
                return getEdicaoSylerelStatusByPK(entity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        
        #endregion
        #region SylerelStatus

        /// <summary>
        /// Maps a CYRELSTATUS entity to BD_SylerelStatus, keeping only its id and description. A
        /// null entity gives null.
        /// </summary>
        BD_SylerelStatus getSylerelStatusByPK(CYRELSTATUS sylerelStatusEntity)
        {
            try
            {
                BD_SylerelStatus modelo = null;
                if (sylerelStatusEntity != null)
                {
                    modelo = new BD_SylerelStatus
                    {
                        IDSTATUSCYREL = sylerelStatusEntity.IDSTATUSCYREL,
                        DESCRICAO = sylerelStatusEntity.DESCRICAO
                    };
                }
                return modelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public List<BD_SylerelStatus> getSylerelStatusByTodos()
        {
            try
            {
                List<BD_SylerelStatus> listaModelo = new List<BD_SylerelStatus>();
                // ToList loads the whole table before mapping, so the mapper runs in memory rather
                // than inside a query. An empty table gives an empty list, and no entry is null
                // because every item is a loaded row.
                foreach (CYRELSTATUS item in ConexaoEntity.uNIPRODEntities.CYRELSTATUS.ToList())
                {
                    listaModelo.Add(getSylerelStatusByPK(item));
                }
                return listaModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion
        #region EdicaoTinta

        /// <summary>
        /// Maps one edition–ink link to BD_EdicaoTinta, copying both keys and the spend level. A
        /// null entity gives null.
        /// </summary>
        BD_EdicaoTinta getEdicaoTintaByPK(EDICOESTINTA edicaoTintaEntity)
        {
            try
            {
                BD_EdicaoTinta modelo = null;
                if (edicaoTintaEntity != null)
                {
                    modelo = new BD_EdicaoTinta
                    {
                        IDEDICAO = edicaoTintaEntity.IDEDICAO,
                        IDTINTA = edicaoTintaEntity.IDTINTA,
                        IDNIVELGASTO = edicaoTintaEntity.IDNIVELGASTO
                    };
                }
                return modelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public SC_EdicaoTinta getEdicaoTintaScriptByIdEdicaoIdTinta(int idEdicao, int idTinta)
        {
            try
            {
                // The query is filtered on both keys, so it is expected to match at most one link.
                // The whole projected list is built, and FirstOrDefault returns null when the pair
                // does not exist.
                IQueryable<EDICOESTINTA> queryble = ConexaoEntity.uNIPRODEntities.EDICOESTINTA.Where(row => row.IDEDICAO == idEdicao && row.IDTINTA == idTinta);
                List<SC_EdicaoTinta> lista = preencherEdicaoTintaScript(queryble);
                return lista.FirstOrDefault();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<SC_EdicaoTinta> getEdicaoTintaScriptByIdEdicao(int idEdicao)
        {
            try
            {
                // Returns every ink linked to the edition, or an empty list if it has none.
                IQueryable<EDICOESTINTA> queryble = ConexaoEntity.uNIPRODEntities.EDICOESTINTA.Where(row => row.IDEDICAO == idEdicao);
                return preencherEdicaoTintaScript(queryble);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        static List<SC_EdicaoTinta> preencherEdicaoTintaScript(IQueryable<EDICOESTINTA> listaEdicaoTintaEntity)
        {
            try
            {
                // Runs as one SQL query at ToList. TINTA and TINTANIVELGASTO are read as
                // navigations inside the projection. A link stored with a null IDNIVELGASTO
                // therefore yields a null DESCNIVELGASTO instead of an exception.
                return listaEdicaoTintaEntity.Select(row => new SC_EdicaoTinta
                                                            {
                                                                DESCTINTA = row.TINTA.DESCRICAO,
                                                                DESCNIVELGASTO = row.TINTANIVELGASTO.DESCRICAO,
                                                                IDEDICAO = row.IDEDICAO,
                                                                IDTINTA = row.IDTINTA,
                                                                IDNIVELGASTO = row.IDNIVELGASTO
                                                            }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Adds one edition–ink link. A null idNivelGasto stores the link with no spend level. No
        /// lookup for an existing pair is made first.
        /// </summary>
        public void insertEdicaoTinta(int idEdicao, int idTinta, int? idNivelGasto)
        {
            try
            {
                EDICOESTINTA edicaoTinta = new EDICOESTINTA
                {
                    IDEDICAO = idEdicao,
                    IDTINTA = idTinta,
                    IDNIVELGASTO = idNivelGasto
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.EDICOESTINTA.Add(edicaoTinta);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public void deleteEdicaoTintaByEdicaoTinta(int idEdicao, int idTinta)
        {
            try
            {
                // Looks up the link by the edition and ink pair. A missing pair makes the call a
                // no-op, so deleting twice does not throw.
                EDICOESTINTA edicaoTinta = ConexaoEntity.uNIPRODEntities.EDICOESTINTA.FirstOrDefault(row => row.IDEDICAO == idEdicao && row.IDTINTA == idTinta);
                if (edicaoTinta != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.EDICOESTINTA.Remove(edicaoTinta);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion
        #region Tinta

        /// <summary>
        /// Maps a TINTA entity to BD_Tinta with its id and description. A null entity gives null.
        /// </summary>
        BD_Tinta getTintaByPK(TINTA tintaEntity)
        {
            try
            {
                BD_Tinta modelo = null;
                if (tintaEntity != null)
                {
                    modelo = new BD_Tinta
                    {
                        IDTINTA = tintaEntity.IDTINTA,
                        DESCRICAO = tintaEntity.DESCRICAO
                    };
                }
                return modelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public BD_Tinta getTintaByIdTinta(int idTinta)
        {
            try
            {
                // Returns null when no ink has this id.
                TINTA entity = ConexaoEntity.uNIPRODEntities.TINTA.FirstOrDefault(row => row.IDTINTA == idTinta);
                return getTintaByPK(entity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public BD_Tinta getTintaByDescTinta(string descTinta)
        {
            try
            {
                // Uses exact equality, evaluated by the database, so case handling follows the
                // column's collation. With several matches, the first row the database returns is
                // used.
                TINTA entity = ConexaoEntity.uNIPRODEntities.TINTA.FirstOrDefault(row => row.DESCRICAO == descTinta);
                return getTintaByPK(entity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        public List<BD_Tinta> getTintaByTodos()
        {
            try
            {
                List<BD_Tinta> listaModelo = new List<BD_Tinta>();
                // Loads every ink into memory and maps each one. An empty table gives an empty
                // list.
                foreach (TINTA item in ConexaoEntity.uNIPRODEntities.TINTA.ToList())
                {
                    listaModelo.Add(getTintaByPK(item));
                }
                return listaModelo;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Builds the order-item query with consultarPedidoitemByClicheSeparar and passes it to
        /// preencherTintaScriptSeparar to get the result rows. Exceptions from either call are
        /// rethrown through Excecao.lancarExcecao.
        /// </summary>
        public List<SC_TintaSeparar> getTintaScriptSepararByListaPedidoItem()
        {
            try
            {
                IQueryable<PEDIDOITEM> listaPedidoItem = consultarPedidoitemByClicheSeparar();
                return preencherTintaScriptSeparar(listaPedidoItem);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        #endregion
    }
}
