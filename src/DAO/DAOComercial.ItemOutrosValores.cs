/*
 * Reads ITEMOUTROSVALORES, its type, local and utilizacao rows, and ZZMOVRELAC rows from the
 * entity context and copies them into BD_ model objects, and deletes ITEMOUTROSVALORES rows by
 * IDORC or IDPED. Each public lookup runs a LINQ query on ConexaoEntity.uNIPRODEntities and hands
 * each entity it gets to a private mapper. The mapper copies the entity field by field and returns
 * null for a null entity. Single-row lookups use FirstOrDefault, so an unknown id comes back as
 * null instead of raising an error. The delete methods load rows through private list helpers,
 * then remove and save them through ConexaoEntity.uNIPRODEntitiesModificacao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        #region metodos itemOutrosValores

        /// <summary>
        /// cria um objeto BD_ItemOutrosValores a partir de um objeto ITEMOUTROSVALORES do entity
        /// </summary>
        private BD_ItemOutrosValores getOutrosValoresByPK(ITEMOUTROSVALORES outrosValoresEntity)
        {
            try
            {
                // Starting from null means a null entity yields a null result, not an empty
                // object, so callers must check what they get back.
                BD_ItemOutrosValores outrosValores = null;
                if (outrosValoresEntity != null)
                {
                    // Each of the eight columns is copied by hand; a column added to
                    // ITEMOUTROSVALORES has to be added here too or it never reaches
                    // BD_ItemOutrosValores.
                    outrosValores = new BD_ItemOutrosValores
                    {
                        IDEMP = outrosValoresEntity.IDEMP,
                        IDOUTROSVALORES = outrosValoresEntity.IDOUTROSVALORES,
                        IDORC = outrosValoresEntity.IDORC,
                        IDPED = outrosValoresEntity.IDPED,
                        IDNOTA = outrosValoresEntity.IDNOTA,
                        IDSEQITEM = outrosValoresEntity.IDSEQITEM,
                        IDTIPOOUTROSVALORES = outrosValoresEntity.IDTIPOOUTROSVALORES,
                        VALOROUTROS = outrosValoresEntity.VALOROUTROS
                    };
                }
                return outrosValores;
            }
            catch (Exception ex)
            {
                // The original exception stays as InnerException and its message is appended to
                // the prefix. When this runs inside getOutrosValoresByIdmov, that method's catch
                // wraps it again, so the final message is "- erro ao obter OutrosValores por IdMov
                // (DAOComercial): - erro ao preencher outrosValores (DAOComercial): " followed by
                // the original text.
                throw new Exception("- erro ao preencher outrosValores (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// obtém lista de BD_ItemOutrosValores a partir de idOrc ou idPed ou idNota
        /// </summary>
        public List<BD_ItemOutrosValores> getOutrosValoresByIdmov(int? idOrc, int? idPed, int? idNota)
        {
            try
            {
                // This list is returned even when no row matches, so callers get an empty list,
                // never null.
                List<BD_ItemOutrosValores> listaOutrosValores = new List<BD_ItemOutrosValores>();

                // The three ids are combined with AND, so a row is returned only when IDORC, IDPED
                // and IDNOTA all equal the arguments at the same time. It is not a search on
                // whichever single id is given. The query runs when the foreach starts
                // enumerating.
                foreach (ITEMOUTROSVALORES row in 
                    ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORES.Where(row => row.IDORC == idOrc && row.IDPED == idPed && row.IDNOTA == idNota))
                {
                    // Each row is mapped as it is read. If any mapping throws, the loop stops and
                    // no partial list is returned.
                    BD_ItemOutrosValores outrosValores = this.getOutrosValoresByPK(row);
                    listaOutrosValores.Add(outrosValores);
                }
                return listaOutrosValores;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter OutrosValores por IdMov (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// cria um objeto BD_ItemOutrosValoresTipo a partir de um objeto ITEMOUTROSVALORESTIPO do entity
        /// </summary>
        private BD_ItemOutrosValoresTipo getOutrosValoresTipoByPK(ITEMOUTROSVALORESTIPO outrosValoresTipoEntity)
        {
            try
            {
                BD_ItemOutrosValoresTipo outrosValoresTipo = null;
                if (outrosValoresTipoEntity != null)
                {
                    // UTILIZACAO and LOCAL are copied as their stored values. They are not
                    // resolved here through getOutrosValoresUtilizacaoByIdUtilizacao or
                    // getOutrosValoresLocalByIdLocal; callers do that lookup if they need the
                    // descriptions.
                    outrosValoresTipo = new BD_ItemOutrosValoresTipo
                    {
                        IDTIPOOUTROSVALORES = outrosValoresTipoEntity.IDTIPOOUTROSVALORES,
                        DESCRICAO = outrosValoresTipoEntity.DESCRICAO,
                        UTILIZACAO = outrosValoresTipoEntity.UTILIZACAO,
                        LOCAL = outrosValoresTipoEntity.LOCAL,
                        DADOSADD = outrosValoresTipoEntity.DADOSADD,
                        DESCRICAONOTA = outrosValoresTipoEntity.DESCRICAONOTA
                    };
                }
                return outrosValoresTipo;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher outrosValoresTipo (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// obtém um BD_ItemOutrosValoresTipo a partir de um idTipoValores
        /// </summary>
        public BD_ItemOutrosValoresTipo getOutrosValoresTipoByIdTipo(int idTipoValores)
        {
            try
            {
                // FirstOrDefault keeps the first matching row and ignores any others. With no
                // match it returns null, which the mapper passes straight through. For example, an
                // idTipoValores that has no row gives a null result and no exception.
                ITEMOUTROSVALORESTIPO outrosValoresTipoEntity =
                    ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORESTIPOes.FirstOrDefault(row => row.IDTIPOOUTROSVALORES == idTipoValores);

                // Mapper errors are wrapped here a second time, so the message carries both
                // prefixes.
                return this.getOutrosValoresTipoByPK(outrosValoresTipoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter OutrosValoresTipo por IdTipo (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// cria um objeto BD_ItemOutrosValoresLocal a partir de um objeto ITEMOUTROSVALORESLOCAL do entity
        /// </summary>
        private BD_ItemOutrosValoresLocal getOutrosValoresLocalByPK(ITEMOUTROSVALORESLOCAL outrosValoresLocalEntity)
        {
            try
            {
                BD_ItemOutrosValoresLocal outrosValoresLocal = null;
                if (outrosValoresLocalEntity != null)
                {
                    // Only IDLOCALVALORES and DESCRICAO are copied.
                    outrosValoresLocal = new BD_ItemOutrosValoresLocal
                    {
                        IDLOCALVALORES = outrosValoresLocalEntity.IDLOCALVALORES,
                        DESCRICAO = outrosValoresLocalEntity.DESCRICAO
                    };
                }
                return outrosValoresLocal;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher outrosValoresLocal (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// obtém um BD_ItemOutrosValoresLocal a partir de um idLocalValores
        /// </summary>
        public BD_ItemOutrosValoresLocal getOutrosValoresLocalByIdLocal(int idLocalValores)
        {
            try
            {
                // As with the tipo lookup, a missing IDLOCALVALORES makes FirstOrDefault return
                // null, and the caller receives null.
                ITEMOUTROSVALORESLOCAL outrosValoresLocalEntity =
                    ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORESLOCAL.FirstOrDefault(row => row.IDLOCALVALORES == idLocalValores);

                return this.getOutrosValoresLocalByPK(outrosValoresLocalEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter OutrosValoresLocal por IdLocal (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// cria um objeto BD_ItemOutrosValoresUtilizacao a partir de um objeto ITEMOUTROSVALORESUTILIZACAO do entity
        /// </summary>
        private BD_ItemOutrosValoresUtilizacao getOutrosValoresUtilizacaoByPK(ITEMOUTROSVALORESUTILIZACAO outrosUtilizacaoEntity)
        {
            try
            {
                BD_ItemOutrosValoresUtilizacao outrosValoresUtilizacao = null;
                if (outrosUtilizacaoEntity != null)
                {
                    // Only IDUTILIZACAOVALORES and DESCRICAO are copied.
                    outrosValoresUtilizacao = new BD_ItemOutrosValoresUtilizacao
                    {
                        IDUTILIZACAOVALORES = outrosUtilizacaoEntity.IDUTILIZACAOVALORES,
                        DESCRICAO = outrosUtilizacaoEntity.DESCRICAO
                    };
                }
                return outrosValoresUtilizacao;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao preencher outrosValoresUtilizacao (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// obtém um BD_ItemOutrosValoresUtilizacao a partir de um idUtilizacaoValores
        /// </summary>
        public BD_ItemOutrosValoresUtilizacao getOutrosValoresUtilizacaoByIdUtilizacao(int idUtilizacaoValores)
        {
            try
            {
                // A missing IDUTILIZACAOVALORES gives null from FirstOrDefault, and null is what
                // the caller receives.
                ITEMOUTROSVALORESUTILIZACAO outrosValoresUtilizacaoEntity =
                    ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORESUTILIZACAO.FirstOrDefault
                        (row => row.IDUTILIZACAOVALORES == idUtilizacaoValores);

                return this.getOutrosValoresUtilizacaoByPK(outrosValoresUtilizacaoEntity);
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter OutrosValoresUtilizacao por idUtilizacao (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// obtém a lista de itemOutrosValores por idOrc
        /// </summary>
        private List<ITEMOUTROSVALORES> getEntityItemOutrosValoresByIdOrc(int idOrc)
        {
            try
            {
                // ToList runs the query at this point, inside this try, so database errors surface
                // here rather than later in the caller. An idOrc with no rows gives an empty list.
                List<ITEMOUTROSVALORES> itemOutrosValoresEntity = ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORES.Where(row => row.IDORC == idOrc).ToList();
                return itemOutrosValoresEntity;
            }
            catch (Exception ex)
            {
                // The caught exception is passed to Excecao.lancarExcecao with a null second
                // argument, and the exception it returns is what gets thrown.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// obtém a lista de itemOutrosValores por idPed
        /// </summary>
        private List<ITEMOUTROSVALORES> getEntityItemOutrosValoresByIdPed(int idPed)
        {
            try
            {
                // Same as the IDORC helper but filtered on IDPED. The list is built immediately
                // and is empty when nothing matches.
                List<ITEMOUTROSVALORES> itemOutrosValoresEntity = ConexaoEntity.uNIPRODEntities.ITEMOUTROSVALORES.Where(row => row.IDPED == idPed).ToList();
                return itemOutrosValoresEntity;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// deleta a lista de itemOutrosValores por IdOrc
        /// </summary>
        public void deleteItemOutrosValoresByIdOrc(int idOrc)
        {
            try
            {
                List<ITEMOUTROSVALORES> itemOutrosValoresEntity = this.getEntityItemOutrosValoresByIdOrc(idOrc);
                // The rows are read through uNIPRODEntities but removed and saved through
                // uNIPRODEntitiesModificacao. Keep both calls in step if either context changes.
                ConexaoEntity.uNIPRODEntitiesModificacao.ITEMOUTROSVALORES.RemoveRange(itemOutrosValoresEntity);
                // SaveChanges commits every pending change tracked by uNIPRODEntitiesModificacao,
                // not only these removals, so any other unsaved edits on that context are written
                // in the same call. When the list is empty, nothing is removed, but pending
                // changes are still saved.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // The delete methods use lancarExcecaoInnerException, while the list helpers use
                // lancarExcecao. An error raised in the helper therefore passes through both
                // before reaching the caller.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// deleta a lista de itemOutrosValores por IdPed
        /// </summary>
        public void deleteItemOutrosValoresByIdPed(int idPed)
        {
            try
            {
                // Follows the same read-then-remove steps as deleteItemOutrosValoresByIdOrc,
                // selecting rows by IDPED instead of IDORC.
                List<ITEMOUTROSVALORES> itemOutrosValoresEntity = this.getEntityItemOutrosValoresByIdPed(idPed);
                ConexaoEntity.uNIPRODEntitiesModificacao.ITEMOUTROSVALORES.RemoveRange(itemOutrosValoresEntity);
                // As in the IDORC delete, this commits all pending changes on
                // uNIPRODEntitiesModificacao together with these removals.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        #endregion

        #region métodos MovRelac

        /// <summary>
        /// cria um objeto BD_MovRelac a partir de um objeto ZZMOVRELAC do entity
        /// </summary>
        private BD_MovRelac getMovRelacByPK(ZZMOVRELAC movRelacEntity)
        {
            try
            {
                BD_MovRelac movRelac = null;
                if (movRelacEntity != null)
                {
                    // Property names change here: IDMOVORIGEM becomes IDORIGEM and IDMOVDESTINO
                    // becomes IDDESTINO.
                    movRelac = new BD_MovRelac
                    {
                        IDORIGEM = movRelacEntity.IDMOVORIGEM,
                        IDDESTINO = movRelacEntity.IDMOVDESTINO
                    };
                }
                return movRelac;
            }
            catch (Exception ex)
            {
                // Same wrapping as the other mappers. Errors reached through the list methods end
                // up with two prefixes.
                throw new Exception("- erro ao preencher MovRelac (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// obtém lista de BD_MovRelac a partir de idOrigem
        /// </summary>
        public List<BD_MovRelac> getMovRelacByIdOrigem(int idOrigem)
        {
            try
            {
                List<BD_MovRelac> listaMovRelac = new List<BD_MovRelac>();

                // A relation row from movement A to movement B appears in getMovRelacByIdOrigem(A)
                // and in getMovRelacByIdDestino(B). The two methods differ only in the column they
                // filter on.
                foreach (ZZMOVRELAC row in
                    ConexaoEntity.uNIPRODEntities.ZZMOVRELAC.Where(row => row.IDMOVORIGEM == idOrigem))
                {
                    BD_MovRelac movRelac = this.getMovRelacByPK(row);
                    listaMovRelac.Add(movRelac);
                }
                // The list is empty, not null, when the id has no relations.
                return listaMovRelac;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter MovRelac por idOrigem (DAOComercial): " + ex.Message, ex);
            }
        }

        /// <summary>
        /// obtém lista de BD_MovRelac a partir de idDestino
        /// </summary>
        public List<BD_MovRelac> getMovRelacByIdDestino(int idDestino)
        {
            try
            {
                List<BD_MovRelac> listaMovRelac = new List<BD_MovRelac>();

                // This mirrors getMovRelacByIdOrigem, filtering on IDMOVDESTINO instead, and maps
                // each row as it is read.
                foreach (ZZMOVRELAC row in
                    ConexaoEntity.uNIPRODEntities.ZZMOVRELAC.Where(row => row.IDMOVDESTINO == idDestino))
                {
                    BD_MovRelac movRelac = this.getMovRelacByPK(row);
                    listaMovRelac.Add(movRelac);
                }
                return listaMovRelac;
            }
            catch (Exception ex)
            {
                throw new Exception("- erro ao obter MovRelac por idDestino (DAOComercial): " + ex.Message, ex);
            }
        }

        #endregion
    }
}
