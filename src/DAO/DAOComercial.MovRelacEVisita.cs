/*
 * Reads and writes movement-relationship rows (ZZMOVRELAC, ZZMOVRELACORC, ZZITMMOVRELAC), the
 * street and neighborhood type lookups, periodicities, neighborhood-by-weekday assignments and
 * visits, turning Entity Framework entities into BD_ and SC_ model objects. Most regions pair a
 * private mapper, which turns one entity into one model and gives null for a null entity, with
 * public methods that filter a DbSet and pass each row through that mapper. Queries read from the
 * shared ConexaoEntity.uNIPRODEntities context, while most writes are saved through
 * ConexaoEntity.uNIPRODEntitiesModificacao. Every visit query ends in
 * separaVisitaScriptPorTipoCliente, which splits visits by which client column is filled. Failures
 * are rethrown through Excecao.lancarExcecao, Excecao.lancarExcecaoInnerException, or a new
 * Exception whose message names the table and keeps the original as its inner exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using System.Data.Entity;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        #region MovRelacScript

        /// <summary>
        /// Builds the destination filter but does not run it. The SQL only runs when
        /// preencherMovRelacScript enumerates the query, which still happens inside this try, so
        /// database errors raised then are also wrapped by this catch.
        /// </summary>
        public List<SC_MovRelac> getMovRelacScriptByIdDestino(int idDestino)
        {
            try
            {
                var listaMovRelacEntity = ConexaoEntity.uNIPRODEntities.ZZMOVRELAC.Where(row => row.IDMOVDESTINO == idDestino);
                return preencherMovRelacScript(listaMovRelacEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        /// <summary>
        /// Both column codes, CODCOLORIGEM and CODCOLDESTINO, are fixed at 1 for every relation
        /// created here. Each call adds one row and saves it at once, so linking n movements costs
        /// n separate saves. A failed save is rethrown through lancarExcecaoInnerException.
        /// </summary>
        public void insertMovRelac(int idMovOrigem, int idMovDestino)
        {
            try
            {
                ZZMOVRELAC movRelacAdd = new ZZMOVRELAC();
                movRelacAdd.IDMOVORIGEM = idMovOrigem;
                movRelacAdd.CODCOLORIGEM = 1;
                movRelacAdd.IDMOVDESTINO = idMovDestino;
                movRelacAdd.CODCOLDESTINO = 1;
                ConexaoEntity.uNIPRODEntitiesModificacao.ZZMOVRELAC.Add(movRelacAdd);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        #endregion

        #region ZZMOVRELACORC
        /// <summary>
        /// Despite its name, this does no lookup. It only copies the three movement ids from an
        /// entity that is already loaded. A null entity gives null, so a caller can pass a
        /// FirstOrDefault result straight in.
        /// </summary>
        private BD_MovRelacOrc getMovRelacOrcByPK(ZZMOVRELACORC movRelacOrcEntity)
        {
            try
            {
                BD_MovRelacOrc movRelacOrc = null;

                if (movRelacOrcEntity != null)
                {
                    movRelacOrc = new BD_MovRelacOrc
                    {
                        IDORIGEM = movRelacOrcEntity.IDMOVORIGEM,
                        IDDESTINO = movRelacOrcEntity.IDMOVDESTINO,
                        IDDESTINONOTA = movRelacOrcEntity.IDMOVDESTINONOTA
                    };
                }
                return movRelacOrc;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Enumerating the IQueryable here is what sends the SQL to the database. The result has
        /// one model per row, in the order the database returns them. No matching rows gives an
        /// empty list, never null.
        /// </summary>
        private List<BD_MovRelacOrc> getMovRelacOrcByPK(IQueryable<ZZMOVRELACORC> listaRelacEntity)
        {
            try
            {
                List<BD_MovRelacOrc> movRelacOrcList = new List<BD_MovRelacOrc>();

                foreach (ZZMOVRELACORC movRelacOrcEntity in listaRelacEntity)
                {
                    movRelacOrcList.Add(getMovRelacOrcByPK(movRelacOrcEntity));
                }
                return movRelacOrcList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Finds every budget-relation row whose destination movement is idDestino. It can return
        /// several rows when more than one origin feeds the same destination.
        /// </summary>
        public List<BD_MovRelacOrc> getMovRelacOrcByIdDestino(int idDestino)
        {
            try
            {
                IQueryable<ZZMOVRELACORC> listaRelacEntity = ConexaoEntity.uNIPRODEntities.ZZMOVRELACORC.Where(row => row.IDMOVDESTINO == idDestino);
                return getMovRelacOrcByPK(listaRelacEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Works like getMovRelacOrcByIdDestino but filters on the origin movement. This finds
        /// every movement that was derived from idOrigem.
        /// </summary>
        public List<BD_MovRelacOrc> getMovRelacOrcByIdOrigem(int idOrigem)
        {
            try
            {
                IQueryable<ZZMOVRELACORC> listaRelacEntity = ConexaoEntity.uNIPRODEntities.ZZMOVRELACORC.Where(row => row.IDMOVORIGEM == idOrigem);
                return getMovRelacOrcByPK(listaRelacEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Contains on an in-memory list is turned into an SQL IN clause. For example, listaIdPed
        /// {10, 12} returns every row whose IDMOVDESTINO is 10 or 12, and an empty list returns no
        /// rows. Rows are mapped one at a time through the entity overload instead of the
        /// IQueryable overload; the result is the same.
        /// </summary>
        public List<BD_MovRelacOrc> getMovRelacOrcByListaIdPed(List<int> listaIdPed)
        {
            try
            {
                List<BD_MovRelacOrc> movRelacOrcList = new List<BD_MovRelacOrc>();

                foreach (ZZMOVRELACORC movRelacOrcEntity in ConexaoEntity.uNIPRODEntities.ZZMOVRELACORC.Where(row => listaIdPed.Contains(row.IDMOVDESTINO)))
                {
                    BD_MovRelacOrc movRelacOrc = getMovRelacOrcByPK(movRelacOrcEntity);
                    movRelacOrcList.Add(movRelacOrc);
                }

                return movRelacOrcList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public void updateOrcPedNotaRelacIdNotaByIdPed(int idPed, int? idNota)
        {
            try
            {
                // These rows are loaded and changed through uNIPRODEntities, but SaveChanges is
                // called on uNIPRODEntitiesModificacao. The change only reaches the database if
                // both names refer to the same context.
                var listaRelac = ConexaoEntity.uNIPRODEntities.ZZMOVRELACORC.Where(row => row.IDMOVDESTINO == idPed);
                // Where returns a query object, so the Count() call is the real test. It sends its
                // own COUNT query before the foreach loads the rows. With zero rows the save is
                // skipped entirely.
                if (listaRelac != null && listaRelac.Count() > 0)
                {
                    foreach (ZZMOVRELACORC rel in listaRelac)
                    {
                        // idNota may be null, and a null here clears the note link on every
                        // relation row that points to this order.
                        rel.IDMOVDESTINONOTA = idNota;
                    }
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        /// <summary>
        /// idOrc becomes the origin, idPed the destination, and idNota the optional note movement.
        /// idNota may be null when no note exists yet; updateOrcPedNotaRelacIdNotaByIdPed can fill
        /// it in later by matching on idPed.
        /// </summary>
        public void insertOrcPedNotaRelac(int idOrc, int idPed, int? idNota)
        {
            try
            {
                ZZMOVRELACORC zzmovrelacorc = new ZZMOVRELACORC();
                zzmovrelacorc.IDMOVORIGEM = idOrc;
                zzmovrelacorc.CODCOLORIGEM = 1;
                zzmovrelacorc.IDMOVDESTINO = idPed;
                zzmovrelacorc.CODCOLDESTINO = 1;
                zzmovrelacorc.IDMOVDESTINONOTA = idNota;
                ConexaoEntity.uNIPRODEntitiesModificacao.ZZMOVRELACORC.Add(zzmovrelacorc);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion

        #region ZZITMMOVRELAC
        /// <summary>
        /// Renames the sequence columns while copying: NSEQITMMOVORIGEM goes into IDSEQITEMORIGEM
        /// and NSEQITMMOVDESTINO into IDSEQITEMDESTINO. A null entity gives null.
        /// </summary>
        private BD_ItemMovRelac getItemMovRelacByPK(ZZITMMOVRELAC itemMovRelacEntity)
        {
            try
            {
                BD_ItemMovRelac itemMovRelac = null;

                if (itemMovRelacEntity != null)
                {
                    itemMovRelac = new BD_ItemMovRelac
                    {
                        IDRELACITEM = itemMovRelacEntity.IDRELACITEM,
                        IDMOVORIGEM = itemMovRelacEntity.IDMOVORIGEM,
                        IDSEQITEMORIGEM = itemMovRelacEntity.NSEQITMMOVORIGEM,
                        IDMOVDESTINO = itemMovRelacEntity.IDMOVDESTINO,
                        IDSEQITEMDESTINO = itemMovRelacEntity.NSEQITMMOVDESTINO,
                    };
                }
                return itemMovRelac;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        /// <summary>
        /// Returns every item-level link that starts from movement idOrigem, across all of its item
        /// sequences.
        /// </summary>
        public List<BD_ItemMovRelac> getItemMovRelacByIdOrigem(int idOrigem)
        {
            try
            {
                List<BD_ItemMovRelac> itemMovRelacList = new List<BD_ItemMovRelac>();

                foreach (ZZITMMOVRELAC itemMovRelacEntity in ConexaoEntity.uNIPRODEntities.ZZITMMOVRELAC.Where(row => row.IDMOVORIGEM == idOrigem))
                {
                    BD_ItemMovRelac itemMovRelac = getItemMovRelacByPK(itemMovRelacEntity);
                    itemMovRelacList.Add(itemMovRelac);
                }
                return itemMovRelacList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Returns every item-level link that ends at movement idDestino. Use
        /// getItemMovRelacByIdDestinoIdSeqItem to narrow this to one item.
        /// </summary>
        public List<BD_ItemMovRelac> getItemMovRelacByIdDestino(int idDestino)
        {
            try
            {
                List<BD_ItemMovRelac> itemMovRelacList = new List<BD_ItemMovRelac>();

                foreach (ZZITMMOVRELAC itemMovRelacEntity in ConexaoEntity.uNIPRODEntities.ZZITMMOVRELAC.Where(row => row.IDMOVDESTINO == idDestino))
                {
                    BD_ItemMovRelac itemMovRelac = getItemMovRelacByPK(itemMovRelacEntity);
                    itemMovRelacList.Add(itemMovRelac);
                }
                return itemMovRelacList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Both conditions must hold. For example, idDestino 50 with idSeqItemDestino 3 returns
        /// only the links that point at item 3 of movement 50. The result is still a list, because
        /// several origin items can feed one destination item.
        /// </summary>
        public List<BD_ItemMovRelac> getItemMovRelacByIdDestinoIdSeqItem(int idDestino, int idSeqItemDestino)
        {
            try
            {
                List<BD_ItemMovRelac> itemMovRelacList = new List<BD_ItemMovRelac>();

                foreach (ZZITMMOVRELAC itemMovRelacEntity in ConexaoEntity.uNIPRODEntities.ZZITMMOVRELAC.Where(row => row.IDMOVDESTINO == idDestino && row.NSEQITMMOVDESTINO == idSeqItemDestino))
                {
                    BD_ItemMovRelac itemMovRelac = getItemMovRelacByPK(itemMovRelacEntity);
                    itemMovRelacList.Add(itemMovRelac);
                }
                return itemMovRelacList;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// IDRELACITEM is not assigned here, and the column codes are fixed at 1 as in
        /// insertMovRelac. Unlike the other inserts in this file, a failure is rethrown through
        /// lancarExcecao, not lancarExcecaoInnerException.
        /// </summary>
        public void insertItemMovRelac(int idMovOrig, int idSeqItemOrig, int idMovDest, int idSeqItemDest)
        {
            try
            {
                ZZITMMOVRELAC itemMovRelac = new ZZITMMOVRELAC();
                itemMovRelac.IDMOVORIGEM = idMovOrig;
                itemMovRelac.NSEQITMMOVORIGEM = idSeqItemOrig;
                itemMovRelac.CODCOLORIGEM = 1;
                itemMovRelac.IDMOVDESTINO = idMovDest;
                itemMovRelac.NSEQITMMOVDESTINO = idSeqItemDest;
                itemMovRelac.CODCOLDESTINO = 1;
                ConexaoEntity.uNIPRODEntitiesModificacao.ZZITMMOVRELAC.Add(itemMovRelac);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion

        #region ENDTIPOBAIRRO

        private BD_TipoBairro getTipoBairroByPK(ENDTIPOBAIRRO tipoBairroEntity)
        {
            try
            {
                BD_TipoBairro tipoBairro = null;

                if (tipoBairroEntity != null)
                {
                    tipoBairro = new BD_TipoBairro
                    {
                        IDTIPOBAIRRO = tipoBairroEntity.IDTIPOBAIRRO,
                        DESCRICAO = tipoBairroEntity.DESCRICAO
                    };
                }
                return tipoBairro;
            }
            catch (Exception e)
            {
                // The new exception keeps e as its inner exception, so the original stack stays
                // reachable beneath the DAOComercial context message.
                throw new Exception("- erro ao preencher TipoBairro (DAOComercial): " + e.Message, e);
            }
        }
        public List<BD_TipoBairro> getTipoBairroByTodos()
        {
            try
            {
                List<BD_TipoBairro> listaTipoBairro = new List<BD_TipoBairro>();

                // ToList loads the whole table into memory before any mapping starts, so the query
                // has finished before the loop begins.
                foreach (ENDTIPOBAIRRO row in ConexaoEntity.uNIPRODEntities.ENDTIPOBAIRROes.ToList())
                {
                    BD_TipoBairro TipoBairro = getTipoBairroByPK(row);
                    listaTipoBairro.Add(TipoBairro);
                }
                return listaTipoBairro;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter TipoBairro todos (DAOComercial): " + e.Message, e);
            }
        }

        #endregion ENDTIPOBAIRRO

        #region ENDTIPORUA

        private BD_TipoRua getTipoRuaByPK(ENDTIPORUA tipoRuaEntity)
        {
            try
            {
                BD_TipoRua tipoRua = null;

                if (tipoRuaEntity != null)
                {
                    tipoRua = new BD_TipoRua
                    {
                        IDTIPORUA = tipoRuaEntity.IDTIPORUA,
                        DESCRICAO = tipoRuaEntity.DESCRICAO
                    };
                }
                return tipoRua;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher TipoRua (DAOComercial): " + e.Message, e);
            }
        }
        public List<BD_TipoRua> getTipoRuaByTodos()
        {
            try
            {
                List<BD_TipoRua> listaTipoRua = new List<BD_TipoRua>();

                // Loads the full street-type table with ToList first, then maps each row, the same
                // way as getTipoBairroByTodos.
                foreach (ENDTIPORUA row in ConexaoEntity.uNIPRODEntities.ENDTIPORUAs.ToList())
                {
                    BD_TipoRua TipoRua = getTipoRuaByPK(row);
                    listaTipoRua.Add(TipoRua);
                }
                return listaTipoRua;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter TipoRua todos (DAOComercial): " + e.Message, e);
            }
        }

        #endregion ENDTIPORUA

        #region PERIODICIDADE

        /// <summary>
        /// Copies DIAS and MESES unchanged. This mapper does not combine them into a single
        /// interval.
        /// </summary>
        private BD_Periodicidade getPeriodicidadeByPK(PERIODICIDADE periodicidadeEntity)
        {
            try
            {
                BD_Periodicidade periodicidade = null;

                if (periodicidadeEntity != null)
                {
                    periodicidade = new BD_Periodicidade
                    {
                        IDPERIODICIDADE = periodicidadeEntity.IDPERIODICIDADE,
                        DESCRICAO = periodicidadeEntity.DESCRICAO,
                        DIAS = periodicidadeEntity.DIAS,
                        MESES = periodicidadeEntity.MESES
                    };
                }
                return periodicidade;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher Periodicidade (DAOComercial): " + e.Message, e);
            }
        }
        /// <summary>
        /// FirstOrDefault gives null when no periodicity has this id, and the mapper passes that
        /// null on to the caller.
        /// </summary>
        public BD_Periodicidade getPeriocidadeByIdPeriodicidade(int idPeriodicidade)
        {
            try
            {
                PERIODICIDADE entityPeriodicidade = ConexaoEntity.uNIPRODEntities.PERIODICIDADE.FirstOrDefault(row => row.IDPERIODICIDADE == idPeriodicidade);
                return getPeriodicidadeByPK(entityPeriodicidade);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<BD_Periodicidade> getPeriocidadeByTodos()
        {
            try
            {
                List<BD_Periodicidade> listaPeriodicidade = new List<BD_Periodicidade>();

                // Every periodicity row is loaded, then mapped one by one, so the list has as many
                // entries as the table.
                foreach (PERIODICIDADE row in ConexaoEntity.uNIPRODEntities.PERIODICIDADE.ToList())
                {
                    BD_Periodicidade Periodicidade = getPeriodicidadeByPK(row);
                    listaPeriodicidade.Add(Periodicidade);
                }
                return listaPeriodicidade;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter Periodicidade todos (DAOComercial): " + e.Message, e);
            }
        }

        #endregion PERIODICIDADE

        #region BAIRROPORDIA
        /// <summary>
        /// Copies the neighborhood, weekday and salesperson ids. DIASEMANA and IDVEN are nullable,
        /// so a neighborhood can be stored without a day or a salesperson.
        /// </summary>
        private BD_BairroPorDia getBairroPorDiaByPK(BAIRROPORDIA bairroPorDiaEntity)
        {
            try
            {
                BD_BairroPorDia bairroPorDia = null;

                if (bairroPorDiaEntity != null)
                {
                    bairroPorDia = new BD_BairroPorDia
                    {
                        IDBAIRRO = bairroPorDiaEntity.IDBAIRRO,
                        DIASEMANA = bairroPorDiaEntity.DIASEMANA,
                        IDVEN = bairroPorDiaEntity.IDVEN
                    };
                }
                return bairroPorDia;
            }
            catch (Exception e)
            {
                throw new Exception("- erro ao preencher Bairro por Dia (DAOComercial): " + e.Message, e);
            }
        }
        /// <summary>
        /// Only the first row for the neighborhood is returned. Nothing here stops
        /// insertBairroPorDia from adding a second row for the same idBairro.
        /// </summary>
        public BD_BairroPorDia getBairroPorDiaByIdBairro(int idBairro)
        {
            try
            {
                BAIRROPORDIA entityBairroPorDia = ConexaoEntity.uNIPRODEntities.BAIRROPORDIA.FirstOrDefault(row => row.IDBAIRRO == idBairro);
                return getBairroPorDiaByPK(entityBairroPorDia);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<BD_BairroPorDia> getBairroPorDiaByTodos()
        {
            try
            {
                List<BD_BairroPorDia> listaBairroPorDia = new List<BD_BairroPorDia>();

                // Loads all assignments into memory before mapping them into BD_BairroPorDia
                // objects.
                foreach (BAIRROPORDIA row in ConexaoEntity.uNIPRODEntities.BAIRROPORDIA.ToList())
                {
                    BD_BairroPorDia bairroPorDia = getBairroPorDiaByPK(row);
                    listaBairroPorDia.Add(bairroPorDia);
                }
                return listaBairroPorDia;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<SC_BairroPorDia> getBairroPorDiaScriptByTodos()
        {
            try
            {
                var listaBairroPorDiaEntity = ConexaoEntity.uNIPRODEntities.BAIRROPORDIA;
                // The projection is translated into one SQL query that joins BAIRRO, CIDADE and
                // VENDEDOR through the navigation properties, which is why the row mapper is not
                // used here. QUANTCLIENTES counts only the neighborhood's addresses whose
                // IDENDTIPO is 1; for example, three addresses of which two have type 1 give 2.
                return listaBairroPorDiaEntity.Select(row => new SC_BairroPorDia
                                                                {
                                                                    IDBAIRRO = row.IDBAIRRO,
                                                                    DIASEMANA = row.DIASEMANA,
                                                                    IDVEN = row.IDVEN,
                                                                    NOMECIDADE = row.BAIRRO.CIDADE.NOME,
                                                                    IDCIDADE = row.BAIRRO.CIDADE.IDCIDADE,
                                                                    IDTRACIDADE = row.BAIRRO.CIDADE.IDTRA,
                                                                    NOMEBAIRRO = row.BAIRRO.NOME,
                                                                    QUANTCLIENTES = row.BAIRRO.ENDERECO.Where(end => end.IDENDTIPO == 1).Count(),
                                                                    NOMEVENDEDOR = row.VENDEDOR.NOME
                                                                }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// A null diaSemana or idven is written as null, so it clears the stored value rather than
        /// keeping it. If no row exists for idBairro, nothing is written and no row is created.
        /// </summary>
        public void setBairroPorDiaUpdateDetalhes(int idBairro, int? diaSemana, int? idven)
        {
            try
            {
                // The row is tracked by uNIPRODEntities while SaveChanges is called on
                // uNIPRODEntitiesModificacao, the same split as in
                // updateOrcPedNotaRelacIdNotaByIdPed.
                BAIRROPORDIA entityBairroPorDia = ConexaoEntity.uNIPRODEntities.BAIRROPORDIA.FirstOrDefault(row => row.IDBAIRRO == idBairro);
                if (entityBairroPorDia != null)
                {
                    entityBairroPorDia.DIASEMANA = diaSemana;
                    entityBairroPorDia.IDVEN = idven;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// The new row is added to uNIPRODEntities and saved through uNIPRODEntitiesModificacao.
        /// There is no check for a row that already exists for idBairro.
        /// </summary>
        public void insertBairroPorDia(int idBairro, int? diaSemana, int? idven)
        {
            try
            {
                BAIRROPORDIA entityBairroPorDia = new BAIRROPORDIA();
                entityBairroPorDia.IDBAIRRO = idBairro;
                entityBairroPorDia.DIASEMANA = diaSemana;
                entityBairroPorDia.IDVEN = idven;
                ConexaoEntity.uNIPRODEntities.BAIRROPORDIA.Add(entityBairroPorDia);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public void deleteBairroPorDiaByIdBairro(int idBairro)
        {
            try
            {
                // Only the first row for the neighborhood is looked up, so at most one row is
                // deleted per call. A missing row is ignored without an error.
                BAIRROPORDIA entityBairroPorDiaDelete = ConexaoEntity.uNIPRODEntities.BAIRROPORDIA.FirstOrDefault(row => row.IDBAIRRO == idBairro);
                if (entityBairroPorDiaDelete != null)
                {
                    // The entity is found in uNIPRODEntities but removed through
                    // uNIPRODEntitiesModificacao. Remove only works if that context tracks the
                    // entity.
                    ConexaoEntity.uNIPRODEntitiesModificacao.BAIRROPORDIA.Remove(entityBairroPorDiaDelete);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        #endregion BAIRROPORDIA
        #region VISITA
        /// <summary>
        /// Copies all thirteen visit columns one to one. It keeps both IDCLIENTE and IDCLIENTEALVO,
        /// whichever of them is filled.
        /// </summary>
        private BD_Visita getVisitaByPK(VISITA visitaEntity)
        {
            try
            {
                BD_Visita visita = null;

                if (visitaEntity != null)
                {
                    visita = new BD_Visita
                    {
                        IDVISITA = visitaEntity.IDVISITA,
                        DATA = visitaEntity.DATA,
                        IDCLIENTE = visitaEntity.IDCLIENTE,
                        IDCLIENTEALVO = visitaEntity.IDCLIENTEALVO,
                        NOMECONTATO = visitaEntity.NOMECONTATO,
                        DESCRICAO = visitaEntity.DESCRICAO,
                        VALOR = visitaEntity.VALOR,
                        HORARIO = visitaEntity.HORARIO,
                        IDAGENDAVISITA = visitaEntity.IDAGENDAVISITA,
                        IDTIPOVISITA = visitaEntity.IDTIPOVISITA,
                        IDTIPORESUMO = visitaEntity.IDTIPORESUMO,
                        IDVEN = visitaEntity.IDVEN,
                        CODUSUARIO = visitaEntity.CODUSUARIO
                    };
                }
                return visita;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public BD_Visita getVisitaByIdVisita(int idVisita)
        {
            try
            {
                // FirstOrDefault makes this return null for an unknown idVisita instead of
                // throwing.
                VISITA entityVisita = ConexaoEntity.uNIPRODEntities.VISITA.FirstOrDefault(row => row.IDVISITA == idVisita);
                return getVisitaByPK(entityVisita);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<SC_Visita> getVisitaScriptByDataUsuario(DateTime data, string codUsuario)
        {
            try
            {
                // The two bounds cover the whole calendar day of data, whatever time data carries.
                // For example, a value at 14:30 gives a range from 00:00:00 to 23:59:59 on that
                // day.
                DateTime inicio = new DateTime(data.Year, data.Month, data.Day);
                DateTime fim = new DateTime(data.Year, data.Month, data.Day, 23, 59, 59);
                // codUsuario is evaluated inside the query, so passing null drops the user filter
                // and returns the visits of every user on that day.
                var listaVisitaEntityTodos = ConexaoEntity.uNIPRODEntities.VISITA.Where(row => (row.DATA >= inicio && row.DATA <= fim) && (codUsuario == null || row.CODUSUARIO == codUsuario));
                return separaVisitaScriptPorTipoCliente(listaVisitaEntityTodos, ConexaoEntity.uNIPRODEntities);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<SC_Visita> getVisitaScriptByIdCliente(string idCliente)
        {
            try
            {
                // This method builds its own context with criarInstanciaUNIPRODEntities instead of
                // the shared uNIPRODEntities. The same context is passed on, so the fill helpers
                // read from the instance that built the query.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                // idCliente is parsed so that one string can match both columns: the integer
                // IDCLIENTE and the text IDCLIENTEALVO.
                int? idClienteInt = null;
                int auxNumber;
                if (int.TryParse(idCliente, out auxNumber))
                {
                    idClienteInt = auxNumber;
                }
                // For example, "123" matches IDCLIENTE 123 or IDCLIENTEALVO "123". "abc" fails to
                // parse, so only IDCLIENTEALVO is compared. A null idCliente makes both sides
                // false and returns nothing.
                var listaVisitaEntityTodos = uNIPRODEntities.VISITA.Where(row => ((idClienteInt != null && row.IDCLIENTE == idClienteInt) || (idCliente != null && row.IDCLIENTEALVO == idCliente)));
                return separaVisitaScriptPorTipoCliente(listaVisitaEntityTodos, uNIPRODEntities);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        public List<SC_Visita> getVisitaScriptByIdClienteNaoIndefinido(string idCliente)
        {
            try
            {
                // Parses idCliente the same way as getVisitaScriptByIdCliente, so text that is not
                // a number only matches IDCLIENTEALVO.
                int? idClienteInt = null;
                int auxNumber;
                if (int.TryParse(idCliente, out auxNumber))
                {
                    idClienteInt = auxNumber;
                }
                // Same matching rules as getVisitaScriptByIdCliente, but visits whose IDTIPORESUMO
                // equals IDTIPORESUMO.Indefinida are left out. This one queries the shared
                // uNIPRODEntities context.
                var listaVisitaEntityTodos = ConexaoEntity.uNIPRODEntities.VISITA.Where(row => (((idClienteInt != null && row.IDCLIENTE == idClienteInt) || (idCliente != null && row.IDCLIENTEALVO == idCliente)) && row.IDTIPORESUMO != (int)IDTIPORESUMO.Indefinida));
                // The shared context is passed on, so the fill helpers read from the same instance
                // that built this query.
                return separaVisitaScriptPorTipoCliente(listaVisitaEntityTodos, ConexaoEntity.uNIPRODEntities);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }
        /// <summary>
        /// Splits one visit query into two filtered subqueries. Client visits come first in the
        /// result, followed by target-client visits.
        /// </summary>
        private List<SC_Visita> separaVisitaScriptPorTipoCliente(IQueryable<VISITA> listaVisitaEntityTodos, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                List<SC_Visita> listaVisitaRetorno = new List<SC_Visita>();
                // A visit that has both IDCLIENTE and IDCLIENTEALVO set passes both filters, so it
                // appears once in each part of the result. A visit with both columns null is in
                // neither part and is dropped.
                var listaVisitaCliente = listaVisitaEntityTodos.Where(row => row.IDCLIENTE != null);
                var listaVisitaClienteAlvo = listaVisitaEntityTodos.Where(row => row.IDCLIENTEALVO != null);
                // Each Count() sends its own COUNT query. Each fill helper then runs its subquery
                // again to load the rows, using the context passed in.
                if (listaVisitaCliente != null && listaVisitaCliente.Count() > 0)
                {
                    listaVisitaRetorno.AddRange(preecheVisitaScriptByCliente(listaVisitaCliente, uNIPRODEntities));
                }
                if (listaVisitaClienteAlvo != null && listaVisitaClienteAlvo.Count() > 0)
                {
                    listaVisitaRetorno.AddRange(preecheVisitaScriptByClienteAlvo(listaVisitaClienteAlvo, uNIPRODEntities));
                }
                return listaVisitaRetorno;
            }
            catch (Exception e)
            {
                // Failures from either fill helper, or from the Count() queries, are rethrown here
                // through lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion VISITA
    }
}
