/*
 * Reads and writes two tables through Entity Framework: production lines (LINHAPRODUTIVA) and
 * production time types (TEMPOPRODUCAOTIPO), plus one lookup on production orders. Queries run
 * against ConexaoEntity.uNIPRODEntities. Their results become BD_ objects, built by a private
 * mapper that copies one loaded entity at a time, or SC_ objects, built by a private projection
 * that the database evaluates in a single query. Inserts add entities to
 * ConexaoEntity.uNIPRODEntitiesModificacao, and both inserts and updates call its SaveChanges
 * immediately. Every method wraps its body in try/catch and rethrows whatever Excecao builds from
 * the caught exception.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {
        #region LINHAPRODUTIVA
        /// <summary>
        /// Copies one entity field by field into a new BD_LinhaProdutiva. A null entity gives null,
        /// which is how the lookups report a missing row. A column added to the table must also be
        /// copied here and in preencherLinhaProdutivaScript, or it reads as its default in the
        /// returned object.
        /// </summary>
        private BD_LinhaProdutiva getLinhaProdutivaByPK(LINHAPRODUTIVA linhaProdutivaEntity)
        {
            try
            {
                BD_LinhaProdutiva retorno = null;

                if (linhaProdutivaEntity != null)
                {
                    retorno = new BD_LinhaProdutiva();
                    retorno.IDLINHAPRODUTIVA = linhaProdutivaEntity.IDLINHAPRODUTIVA;
                    retorno.NOME = linhaProdutivaEntity.NOME;
                    retorno.IDCENTROCUSTO = linhaProdutivaEntity.IDCENTROCUSTO;
                    retorno.LARGURAMINIMA = linhaProdutivaEntity.LARGURAMINIMA;
                    retorno.LARGURAMAXIMA = linhaProdutivaEntity.LARGURAMAXIMA;
                    retorno.CHAPAMINIMA = linhaProdutivaEntity.CHAPAMINIMA;
                    retorno.CHAPAMAXIMA = linhaProdutivaEntity.CHAPAMAXIMA;
                    retorno.GRAMATURAMINIMA = linhaProdutivaEntity.GRAMATURAMINIMA;
                    retorno.GRAMATURAMAXIMA = linhaProdutivaEntity.GRAMATURAMAXIMA;
                    retorno.ATIVA = linhaProdutivaEntity.ATIVA;
                    retorno.NUMCORES = linhaProdutivaEntity.NUMCORES;

                    retorno.IDOPERADOR = linhaProdutivaEntity.IDOPERADOR;
                    retorno.CODLINHAPRODUTIVA = linhaProdutivaEntity.CODLINHAPRODUTIVA;
                    retorno.DESCRICAOTECNICA = linhaProdutivaEntity.DESCRICAOTECNICA;
                    retorno.IDOPERADORCOORD = linhaProdutivaEntity.IDOPERADORCOORD;
                    retorno.HORASDISPONIVEIS = linhaProdutivaEntity.HORASDISPONIVEIS;
                }

                return retorno;
            }
            catch (Exception ex)
            {
                // The private helpers rethrow through lancarExcecaoInnerException. The public
                // methods that call them catch that result again and pass it to lancarExcecao, so
                // an error raised here goes through both.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public BD_LinhaProdutiva getLinhaProdutivaByIdLinhaProdutiva(int idLinhaProdutiva)
        {
            try
            {
                // FirstOrDefault yields null when no line has this ID. The mapper then returns
                // null rather than throwing, so callers must check for null.
                LINHAPRODUTIVA linhaProdutivaEntity = ConexaoEntity.uNIPRODEntities.LINHAPRODUTIVA.FirstOrDefault(row => row.IDLINHAPRODUTIVA == idLinhaProdutiva);

                return getLinhaProdutivaByPK(linhaProdutivaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_LinhaProdutiva> getLinhaProdutivaByAtiva()
        {
            try
            {
                List<BD_LinhaProdutiva> listaLinhaProdutiva = new List<BD_LinhaProdutiva>();

                // The query is not run here. It executes when the foreach enumerates it, which is
                // still inside the try. No ordering is applied, so the list follows whatever order
                // the database returns.
                IQueryable<LINHAPRODUTIVA> listTbLinhaProdutiva = ConexaoEntity.uNIPRODEntities.LINHAPRODUTIVA.Where(row => row.ATIVA == true);

                foreach (LINHAPRODUTIVA linhaProdutiva in listTbLinhaProdutiva)
                {
                    // Each row is mapped in memory after it is loaded. Rows coming from the query
                    // are never null, so the list never holds null entries. An empty result gives
                    // an empty list.
                    listaLinhaProdutiva.Add(getLinhaProdutivaByPK(linhaProdutiva));
                }

                return listaLinhaProdutiva;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
            finally
            {

            }
        }

        public List<BD_LinhaProdutiva> getLinhaProdutivaByIdCentroCusto(int idCentroCusto)
        {
            try
            {
                List<BD_LinhaProdutiva> listaLinhaProdutiva = new List<BD_LinhaProdutiva>();

                // A line whose IDCENTROCUSTO is null never matches. An unknown centre ID yields an
                // empty list, not null.
                IQueryable<LINHAPRODUTIVA> listTbLinhaProdutiva = ConexaoEntity.uNIPRODEntities.LINHAPRODUTIVA.Where(row => row.IDCENTROCUSTO == idCentroCusto);

                foreach (LINHAPRODUTIVA linhaProdutiva in listTbLinhaProdutiva)
                {
                    listaLinhaProdutiva.Add(getLinhaProdutivaByPK(linhaProdutiva));
                }

                return listaLinhaProdutiva;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
            finally
            {

            }
        }

        public List<SC_LinhaProdutiva> getLinhaProdutivaScriptByTodos()
        {
            try
            {
                // AsQueryable keeps this a database query. The projection in
                // preencherLinhaProdutivaScript therefore becomes one SQL statement over every
                // line, active or not.
                IQueryable<LINHAPRODUTIVA> listaLinhaProdutiva = ConexaoEntity.uNIPRODEntities.LINHAPRODUTIVA.AsQueryable();

                return preencherLinhaProdutivaScript(listaLinhaProdutiva);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
            finally
            {

            }
        }

        private List<SC_LinhaProdutiva> preencherLinhaProdutivaScript(IQueryable<LINHAPRODUTIVA> listaEntity)
        {
            try
            {
                // The Select is translated to SQL, so OPERADOR.NOME and COORDENADOR.NOME come from
                // joins in the same query. A line without an operator or coordinator gets a null
                // name instead of a NullReferenceException. ToList runs the query inside this try,
                // so database errors are caught here.
                return listaEntity.Select(row => new SC_LinhaProdutiva
                {
                    IDLINHAPRODUTIVA = row.IDLINHAPRODUTIVA,
                    NOME = row.NOME,
                    IDCENTROCUSTO = row.IDCENTROCUSTO,
                    LARGURAMINIMA = row.LARGURAMINIMA,
                    LARGURAMAXIMA = row.LARGURAMAXIMA,
                    CHAPAMINIMA = row.CHAPAMINIMA,
                    CHAPAMAXIMA = row.CHAPAMAXIMA,
                    GRAMATURAMINIMA = row.GRAMATURAMINIMA,
                    GRAMATURAMAXIMA = row.GRAMATURAMAXIMA,
                    ATIVA = row.ATIVA,
                    NUMCORES = row.NUMCORES,

                    IDOPERADOR = row.IDOPERADOR,
                    CODLINHAPRODUTIVA = row.CODLINHAPRODUTIVA,
                    DESCRICAOTECNICA = row.DESCRICAOTECNICA,
                    IDOPERADORCOORD = row.IDOPERADORCOORD,
                    HORASDISPONIVEIS = row.HORASDISPONIVEIS,

                    NOMEOPERADOR = row.OPERADOR.NOME,
                    NOMECOORDENADOR = row.COORDENADOR.NOME,
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public int scalarIdLinhaProdutivaByUltimaOrdemProducao()
        {
            try
            {
                // Max needs at least one order. With an empty ORDEMPRODUCAO table the query
                // throws, and the catch rethrows it.
                int idOrdemMax = ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.Max(row => row.IDORDEM);

                // A second query fetches the order with that highest ID and returns its line.
                // GetValueOrDefault turns a null IDLINHAPRODUTIVA into 0. For orders 5, 9 and 12,
                // order 12 is read; if it has a line of ID 3 the result is 3, and if it has no
                // line the result is 0.
                return ConexaoEntity.uNIPRODEntities.ORDEMPRODUCAO.FirstOrDefault(row => row.IDORDEM == idOrdemMax).IDLINHAPRODUTIVA.GetValueOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overwrites the editable fields of an existing line. LARGURAMINIMA, LARGURAMAXIMA,
        /// CHAPAMINIMA, CHAPAMAXIMA, GRAMATURAMINIMA, GRAMATURAMAXIMA and NUMCORES are not
        /// parameters, so they keep their stored values. A null argument is written as null and
        /// clears that column.
        /// </summary>
        public void updateLinhaProdutivaByIdLinhaProdutiva(int idLinhaProdutiva, string nome, int? idCentroCusto, bool ativa, int? idOperador, string codLinhaProdutiva, string descricaoTecnica,
                                                            int? idOperadorCoord, TimeSpan? horasDisponiveis)
        {
            try
            {
                LINHAPRODUTIVA linhaProdutivaEntity = ConexaoEntity.uNIPRODEntities.LINHAPRODUTIVA.FirstOrDefault(row => row.IDLINHAPRODUTIVA == idLinhaProdutiva);

                // An unknown ID is ignored: nothing is changed or saved and no error is raised, so
                // callers get no signal that the row was missing.
                if (linhaProdutivaEntity != null)
                {
                    linhaProdutivaEntity.NOME = nome;
                    linhaProdutivaEntity.IDCENTROCUSTO = idCentroCusto;
                    linhaProdutivaEntity.ATIVA = ativa;

                    linhaProdutivaEntity.IDOPERADOR = idOperador;
                    linhaProdutivaEntity.CODLINHAPRODUTIVA = codLinhaProdutiva;
                    linhaProdutivaEntity.DESCRICAOTECNICA = descricaoTecnica;
                    linhaProdutivaEntity.IDOPERADORCOORD = idOperadorCoord;
                    linhaProdutivaEntity.HORASDISPONIVEIS = horasDisponiveis;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Creates a line with only these columns set. The minimum and maximum columns and NUMCORES
        /// are left at whatever the new entity and the database default give them.
        /// </summary>
        public int insertLinhaProdutiva(string nome, int? idCentroCusto, bool ativa, int? idOperador, string codLinhaProdutiva, string descricaoTecnica,
                                        int? idOperadorCoord, TimeSpan? horasDisponiveis)
        {
            try
            {
                LINHAPRODUTIVA linhaProdutivaEntity = new LINHAPRODUTIVA()
                {
                    NOME = nome,
                    IDCENTROCUSTO = idCentroCusto,
                    ATIVA = ativa,
                    IDOPERADOR = idOperador,
                    CODLINHAPRODUTIVA = codLinhaProdutiva,
                    DESCRICAOTECNICA = descricaoTecnica,
                    IDOPERADORCOORD = idOperadorCoord,
                    HORASDISPONIVEIS = horasDisponiveis
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.LINHAPRODUTIVA.Add(linhaProdutivaEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // The ID is read only after SaveChanges, because a store-generated key is copied
                // back into the entity by the save. The caller receives the new line's ID.
                return linhaProdutivaEntity.IDLINHAPRODUTIVA;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion

        #region TEMPOPRODUCAOTIPO
        /// <summary>
        /// Does the same null-in, null-out copy as getLinhaProdutivaByPK, for the four
        /// TEMPOPRODUCAOTIPO columns.
        /// </summary>
        private BD_TempoProducaoTipo getTempoProducaoTipoByPK(TEMPOPRODUCAOTIPO tempoProducaoTipoEntity)
        {
            try
            {
                BD_TempoProducaoTipo retorno = null;

                if (tempoProducaoTipoEntity != null)
                {
                    retorno = new BD_TempoProducaoTipo();

                    retorno.IDTEMPOPRODTIPO = tempoProducaoTipoEntity.IDTEMPOPRODTIPO;
                    retorno.DESCRICAO = tempoProducaoTipoEntity.DESCRICAO;
                    retorno.TEMPOPREVISTO = tempoProducaoTipoEntity.TEMPOPREVISTO;
                    retorno.ATIVO = tempoProducaoTipoEntity.ATIVO;
                }

                return retorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public BD_TempoProducaoTipo getTempoProducaoTipoByIdTempoTipo(int idTempoTipo)
        {
            try
            {
                // Returns null when no type has this ID.
                TEMPOPRODUCAOTIPO tempoProducaoTipoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAOTIPO.FirstOrDefault(row => row.IDTEMPOPRODTIPO == idTempoTipo);

                return getTempoProducaoTipoByPK(tempoProducaoTipoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_TempoProducaoTipo> getTempoProducaoTipoByAtivo()
        {
            try
            {
                List<BD_TempoProducaoTipo> listaTempoProducaoTipo = new List<BD_TempoProducaoTipo>();

                // Only types with ATIVO true are loaded. The query runs when the foreach
                // enumerates it, and each row is then mapped one at a time.
                IQueryable<TEMPOPRODUCAOTIPO> listTbTempoProducaoTipo = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAOTIPO.Where(row => row.ATIVO == true);

                foreach (TEMPOPRODUCAOTIPO tempoProdTipo in listTbTempoProducaoTipo)
                {
                    listaTempoProducaoTipo.Add(getTempoProducaoTipoByPK(tempoProdTipo));
                }

                return listaTempoProducaoTipo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
            finally
            {

            }
        }

        private List<SC_TempoProducaoTipo> preencherTempoProducaoTipoScript(IQueryable<TEMPOPRODUCAOTIPO> listaTempoProducaoTipo)
        {
            try
            {
                // The projection runs in the database and is materialised by ToList inside the
                // try. The same helper serves both the unfiltered query and the active-only filter
                // passed in by the callers below.
                return listaTempoProducaoTipo.Select(row => new SC_TempoProducaoTipo
                {
                    IDTEMPOPRODTIPO = row.IDTEMPOPRODTIPO,
                    DESCRICAO = row.DESCRICAO,
                    TEMPOPREVISTO = row.TEMPOPREVISTO,
                    ATIVO = row.ATIVO
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public List<SC_TempoProducaoTipo> getTempoProducaoTipoScriptByTodos()
        {
            try
            {
                // AsQueryable keeps this a database query, so every type, active or not, is
                // projected in one statement.
                IQueryable<TEMPOPRODUCAOTIPO> listaTempoProducaoTipo = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAOTIPO.AsQueryable();

                return preencherTempoProducaoTipoScript(listaTempoProducaoTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
            finally
            {

            }
        }

        public List<SC_TempoProducaoTipo> getTempoProducaoTipoScriptByAtivo()
        {
            try
            {
                // Applies the same active filter as getTempoProducaoTipoByAtivo. This method
                // returns SC_ objects built by the SQL projection rather than BD_ objects mapped
                // in memory.
                IQueryable<TEMPOPRODUCAOTIPO> listaTempoProducaoTipo = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAOTIPO.Where(row => row.ATIVO == true);

                return preencherTempoProducaoTipoScript(listaTempoProducaoTipo);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
            finally
            {

            }
        }

        /// <summary>
        /// TEMPOPREVISTO is stored as the given string, with no parsing or format check. An unknown
        /// ID changes nothing and raises no error.
        /// </summary>
        public void updateTempoProducaoTipo(int idTempoProdTipo, string descricao, string tempoPrevisto, bool ativo)
        {
            try
            {
                TEMPOPRODUCAOTIPO tempoProducaoTipoEntity = ConexaoEntity.uNIPRODEntities.TEMPOPRODUCAOTIPO.FirstOrDefault(row => row.IDTEMPOPRODTIPO == idTempoProdTipo);

                if (tempoProducaoTipoEntity != null)
                {
                    tempoProducaoTipoEntity.DESCRICAO = descricao;
                    tempoProducaoTipoEntity.TEMPOPREVISTO = tempoPrevisto;
                    tempoProducaoTipoEntity.ATIVO = ativo;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Returns the new IDTEMPOPRODTIPO, read after SaveChanges for the same reason as in
        /// insertLinhaProdutiva.
        /// </summary>
        public int insertTempoProducaoTipo(string descricao, string tempoPrevisto, bool ativo)
        {
            try
            {
                TEMPOPRODUCAOTIPO tempoProducaoTipoEntity = new TEMPOPRODUCAOTIPO()
                {
                    DESCRICAO = descricao,
                    TEMPOPREVISTO = tempoPrevisto,
                    ATIVO = ativo
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.TEMPOPRODUCAOTIPO.Add(tempoProducaoTipoEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                return tempoProducaoTipoEntity.IDTEMPOPRODTIPO;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion
    }
}
