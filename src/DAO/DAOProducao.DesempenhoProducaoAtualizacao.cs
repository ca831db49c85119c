/*
 * Data access for production performance records and their free-text observations, one part of the
 * DAOProducao class. Lookups and counts run against ConexaoEntity.uNIPRODEntities, while Add,
 * Remove and SaveChanges go through ConexaoEntity.uNIPRODEntitiesModificacao, so each write
 * commits on its own call. Observation rows point to a performance record through IDDESEMPENHO,
 * and the observation read methods share one private mapper. Exceptions are passed to an Excecao
 * helper, and whatever it returns is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOProducao
    {

        /// <summary>
        /// Overwrites all fourteen editable columns of the record with the given values, so a null
        /// argument clears the stored value instead of leaving it as it was. If no row has
        /// idDesempenho, nothing is changed, SaveChanges is not called and no error is raised.
        /// </summary>
        public void updateDesempenhoProducaoByIdDesempenho(int idDesempenho, int idOperador, Nullable<short> cumpriuMeta, Nullable<DateTime> horaMaqLigada, Nullable<DateTime> horaProdutiva, Nullable<DateTime> horaDisponivel, Nullable<decimal> pesoPerda, Nullable<double> metaMinima, Nullable<double> metaDesafio, Nullable<double> metaRealizado, string codUsuarioCriacao, Nullable<DateTime> data, Nullable<int> idOperadorCoord, Nullable<decimal> pesoRealizado, Nullable<int> idLinhaProdutiva) 
        {
            try
            {
                // The entity is looked up through uNIPRODEntities, but the save below runs on
                // uNIPRODEntitiesModificacao.
                DESEMPENHOPRODUCAO desperfEntity = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.IDDESEMPENHO == idDesempenho).FirstOrDefault();
                if (desperfEntity != null)
                {
                    desperfEntity.IDOPERADOR = idOperador;
                    desperfEntity.CUMPRIUMETA = cumpriuMeta;
                    desperfEntity.HORAMAQLIGADA = horaMaqLigada; 
                    desperfEntity.HORAPRODUTIVA = horaProdutiva;
                    desperfEntity.HORADISPONIVEL = horaDisponivel;
                    desperfEntity.PESOPERDA = pesoPerda;
                    desperfEntity.METAMINIMA = metaMinima;
                    desperfEntity.METADESAFIO = metaDesafio;
                    desperfEntity.METAREALIZADO = metaRealizado;
                    desperfEntity.CODUSUARIOCRIACAO = codUsuarioCriacao;
                    desperfEntity.DATA = data;
                    desperfEntity.IDOPERADORCOORD = idOperadorCoord;
                    desperfEntity.PESOREALIZADO = pesoRealizado;
                    desperfEntity.IDLINHAPRODUTIVA = idLinhaProdutiva;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }

        /// <summary>
        /// A narrower update that touches only the loss weight, achieved goal and achieved weight,
        /// and leaves every other column unchanged. These parameters are not nullable, so this
        /// method cannot set those three columns to null. An unknown id is silently ignored.
        /// </summary>
        public void updateDesempenhoProducaoPerdaRealizadoByIdDesempenho(int idDesempenho, decimal pesoPerda, double metaRealizado, decimal pesoRealizado)
        {
            try
            {
                DESEMPENHOPRODUCAO desExists = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.IDDESEMPENHO == idDesempenho).FirstOrDefault();
                if (desExists != null)
                {
                    desExists.PESOPERDA = pesoPerda;
                    desExists.METAREALIZADO = metaRealizado;
                    desExists.PESOREALIZADO = pesoRealizado;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }

        /// <summary>
        /// Builds a new record from the arguments, adds it to the modification context and saves it
        /// at once.
        /// </summary>
        public int insertDesempenhoProducao(int idOperador, Nullable<short> cumpriuMeta, Nullable<DateTime> horaMaqLigada, Nullable<DateTime> horaProdutiva, Nullable<DateTime> horaDisponivel, Nullable<decimal> pesoPerda, Nullable<double> metaMinima, Nullable<double> metaDesafio, Nullable<double> metaRealizado, string codUsuarioCriacao, Nullable<DateTime> data, Nullable<int> idOperadorCoord, Nullable<decimal> pesoRealizado, Nullable<int> idLinhaProdutiva) 
        {
            try
            {
                DESEMPENHOPRODUCAO despEntity = new DESEMPENHOPRODUCAO
                {
                    IDOPERADOR = idOperador,
                    CUMPRIUMETA = cumpriuMeta,
                    HORAMAQLIGADA = horaMaqLigada,
                    HORAPRODUTIVA = horaProdutiva,
                    HORADISPONIVEL = horaDisponivel,
                    PESOPERDA = pesoPerda,
                    METAMINIMA = metaMinima,
                    METADESAFIO = metaDesafio,
                    METAREALIZADO = metaRealizado,
                    CODUSUARIOCRIACAO = codUsuarioCriacao,
                    DATA = data,
                    IDOPERADORCOORD = idOperadorCoord,
                    PESOREALIZADO = pesoRealizado,
                    IDLINHAPRODUTIVA = idLinhaProdutiva
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.DESEMPENHOPRODUCAO.Add(despEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // The key is read only after SaveChanges, so any key value the database generates
                // has already been written onto the entity.
                return despEntity.IDDESEMPENHO;
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }

        public int scalarDesempenhoProducaoCountByData(DateTime data)
        {
            try
            {
                // The date match is exact equality, so a time-of-day part must match too. Rows
                // whose DATA is null are never counted.
                return ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Count(row => row.DATA == data);
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }

        /// <summary>
        /// Finds the record for one line, operator, coordinator and date, and returns its id, or
        /// null when none matches. Rows with null in any of those columns can never match, because
        /// the arguments are not nullable.
        /// </summary>
        public Nullable<int> scalarDesempenhoProducaoIdDesempenhoByData(int idLinhaProdutiva, int idOperador, int idOperadorCoord, DateTime data)
        {
            Nullable<int> idDesempenho = null;
            try
            {
                // FirstOrDefault has no ordering, so if several rows share all four values, which
                // id comes back is not fixed.
                DESEMPENHOPRODUCAO desempenhoEntity = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAO.Where(row => row.IDLINHAPRODUTIVA == idLinhaProdutiva &&  row.IDOPERADOR == idOperador && row.IDOPERADORCOORD == idOperadorCoord && row.DATA == data).FirstOrDefault();
                if (desempenhoEntity == null)
                    idDesempenho = null;
                else
                    idDesempenho = desempenhoEntity.IDDESEMPENHO;
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
            return idDesempenho;
        }

        /// <summary>
        /// Copies an observation entity into the BD_DesempenhoProducaoObs shape that callers
        /// receive. A null entity gives a null result, which is how a lookup miss reaches the
        /// public getter.
        /// </summary>
        private BD_DesempenhoProducaoObs getDesempenhoProducaoObsByPK(DESEMPENHOPRODUCAOOBS desempenhoObsEntity)
        {
            try
            {
                BD_DesempenhoProducaoObs desempenhoObsDao = null;
                if (desempenhoObsEntity != null)
                {
                    desempenhoObsDao = new BD_DesempenhoProducaoObs
                    {
                        IDDESEMPENHOOBS = desempenhoObsEntity.IDDESEMPENHOOBS,
                        IDDESEMPENHO = desempenhoObsEntity.IDDESEMPENHO,
                        OBSERVACAO = desempenhoObsEntity.OBSERVACAO
                    };
                }
                return desempenhoObsDao;
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }

        public BD_DesempenhoProducaoObs getDesempenhoProducaoObsByIdDesempenhoObs(int idDesempenhoObs) 
        {
            try
            {
                // A missing id leaves the entity null, and the mapper turns that into a null
                // return.
                DESEMPENHOPRODUCAOOBS desempenhoObsEntity = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAOOBS.Where(row => row.IDDESEMPENHOOBS == idDesempenhoObs).FirstOrDefault();
                return getDesempenhoProducaoObsByPK(desempenhoObsEntity);
            }
            catch (Exception exc)
            {
                // The two observation getters use Excecao.lancarExcecao, while the other methods
                // here use lancarExcecaoInnerException.
                throw Excecao.lancarExcecao(exc, null);
            }
        }

        /// <summary>
        /// Returns every observation of one performance record. When there are none, the list is
        /// empty, never null.
        /// </summary>
        public List<BD_DesempenhoProducaoObs> getDesempenhoProducaoObsByIdDesempenho(int idDesempenho)
        {
            try
            {
                List<BD_DesempenhoProducaoObs> desempenhoObsBDList = new List<BD_DesempenhoProducaoObs>();
                // The query is enumerated directly, and each row it yields is mapped and added in
                // the order the provider returns them.
                foreach (DESEMPENHOPRODUCAOOBS desempenhoObsEntity in ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAOOBS.Where(row => row.IDDESEMPENHO == idDesempenho))
                {
                    desempenhoObsBDList.Add(getDesempenhoProducaoObsByPK(desempenhoObsEntity));
                }
                return desempenhoObsBDList;
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecao(exc, null);
            }
        }

        /// <summary>
        /// Removes a single observation by its own id. If the id is missing, nothing is removed or
        /// saved.
        /// </summary>
        public void deleteDesempenhoProducaoObsByIdDesempenhoObs(int idDesempenhoObs)
        {
            try
            {
                DESEMPENHOPRODUCAOOBS despDesempenhoObsEntity = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAOOBS.Where(row => row.IDDESEMPENHOOBS == idDesempenhoObs).FirstOrDefault();
                if (despDesempenhoObsEntity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DESEMPENHOPRODUCAOOBS.Remove(despDesempenhoObsEntity);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }

        /// <summary>
        /// Removes every observation of a performance record in one SaveChanges. For example, a
        /// record with three observations gives a count of 3, and all three are removed together.
        /// </summary>
        public void deleteDesempenhoProducaoObsByIdDesempenho(int idDesempenho)
        {
            try
            {
                IQueryable<DESEMPENHOPRODUCAOOBS> despDesempenhoObsEntityIQuer = ConexaoEntity.uNIPRODEntities.DESEMPENHOPRODUCAOOBS.Where(row => row.IDDESEMPENHO == idDesempenho);
                // Count() runs its own query first, so when there are zero rows neither
                // RemoveRange nor SaveChanges is called. RemoveRange then enumerates the query
                // again.
                if ((despDesempenhoObsEntityIQuer != null) && (despDesempenhoObsEntityIQuer.Count() > 0))
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DESEMPENHOPRODUCAOOBS.RemoveRange(despDesempenhoObsEntityIQuer);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }

        /// <summary>
        /// Adds one observation to an existing performance record and saves it immediately. Unlike
        /// insertDesempenhoProducao, the new observation id is not returned.
        /// </summary>
        public void insertDesempenhoProducaoObs(int idDesempenho, string observacao) 
        {
            try
            {
                DESEMPENHOPRODUCAOOBS despDesempenhoObsEntity = new DESEMPENHOPRODUCAOOBS{
                    IDDESEMPENHO=idDesempenho,
                    OBSERVACAO=observacao
                };
                ConexaoEntity.uNIPRODEntitiesModificacao.DESEMPENHOPRODUCAOOBS.Add(despDesempenhoObsEntity);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception exc)
            {
                throw Excecao.lancarExcecaoInnerException(exc, null);
            }
        }
    }
}
