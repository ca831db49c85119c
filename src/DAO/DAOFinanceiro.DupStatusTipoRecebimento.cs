/*
 * Reads the lookup tables for duplicata status, receipt type and collection status. Status and
 * receipt-type rows are fetched as entities and mapped through their ByPK helpers. Collection
 * statuses are projected straight into BD_DupStatusCobranca inside the query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region DupStatus

        public BD_DupStatus getDupStatusByIdStatusDup(int idStatusDup)
        {
            try
            {
                // A missing id leaves dupStatusEntity null, and that null is passed to
                // getDupStatusByPK as it is.
                DUPSTATUS dupStatusEntity = ConexaoEntity.uNIPRODEntities.DUPSTATUS.FirstOrDefault(row => row.IDSTATUSDUP == idStatusDup);
                return getDupStatusByPK(dupStatusEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region TipoRecebimento

        public List<BD_TipoRecebimento> getTipoRecebimentoByTodos()
        {
            try
            {
                List<BD_TipoRecebimento> listaTipoRecebimento = new List<BD_TipoRecebimento>();
                // There is no filter or ordering, so every receipt type comes back in the order
                // the database returns.
                foreach (TIPORECEBIMENTO tipoRecebimentoEntity in ConexaoEntity.uNIPRODEntities.TIPORECEBIMENTO.ToList())
                {
                    listaTipoRecebimento.Add(getTipoRecebimentoByPK(tipoRecebimentoEntity));
                }
                return listaTipoRecebimento;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_TipoRecebimento getTipoRecebimentoByIdTipoRec(int idTipoRec)
        {
            try
            {
                TIPORECEBIMENTO tipoRecebimentoEntity = ConexaoEntity.uNIPRODEntities.TIPORECEBIMENTO.FirstOrDefault(row => row.IDTIPOREC == idTipoRec);
                return getTipoRecebimentoByPK(tipoRecebimentoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region DupStatusCobranca

        /// <summary>
        /// Todos os status de cobrança.
        /// </summary>
        public List<BD_DupStatusCobranca> getDupStatusCobrancaByTodos()
        {
            try
            {
                // The projection runs in the database, so only the three listed columns are read
                // and no entity is tracked. Statuses are not filtered by ATIVO, so inactive ones
                // are included too.
                return ConexaoEntity.uNIPRODEntities.DUPSTATUSCOBRANCA.Select(row => new BD_DupStatusCobranca
                {
                    IDSTATUSCOBRANCA = row.IDSTATUSCOBRANCA,
                    DESCRICAO = row.DESCRICAO,
                    ATIVO = row.ATIVO
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
