/*
 * Reads settlement types, either one by key or all with a given PERMITELANCAMENTO value sorted by
 * IDACERTOTIPO. Each row is copied through getDupAcertoTipoByPK into BD_DupAcertoTipo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region DupAcertoTipo

        /// <summary>
        /// Copia o tipo de acerto do banco para BD_DupAcertoTipo. Null entra, null sai.
        /// </summary>
        private BD_DupAcertoTipo getDupAcertoTipoByPK(DUPACERTOTIPO dupAcertoTipoEntity)
        {
            try
            {
                // Only three fields are copied. Other columns of the type, such as
                // ISFECHAMENTOACERTO, which queries elsewhere in the class use, are not filled
                // into the model.
                BD_DupAcertoTipo dupAcertoTipo = null;
                if (dupAcertoTipoEntity != null)
                {
                    dupAcertoTipo = new BD_DupAcertoTipo()
                    {
                        IDACERTOTIPO = dupAcertoTipoEntity.IDACERTOTIPO,
                        DESCRICAO = dupAcertoTipoEntity.DESCRICAO,
                        PERMITELANCAMENTO = dupAcertoTipoEntity.PERMITELANCAMENTO
                    };
                }
                return dupAcertoTipo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public BD_DupAcertoTipo getDupAcertoTipoByIdAcertoTipo(int idAcertoTipo)
        {
            try
            {
                // A missing id gives null from FirstOrDefault, and getDupAcertoTipoByPK returns
                // that as null.
                return getDupAcertoTipoByPK(ConexaoEntity.uNIPRODEntities.DUPACERTOTIPO.FirstOrDefault(row => row.IDACERTOTIPO == idAcertoTipo));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Tipos de acerto com PERMITELANCAMENTO igual ao dado (null não entra em nenhuma das duas listas).
        /// </summary>
        public List<BD_DupAcertoTipo> getDupAcertoTipoByPermiteLanc(bool permiteLancamento)
        {
            try
            {
                List<BD_DupAcertoTipo> listaDupAcertoTipo = new List<BD_DupAcertoTipo>();
                // The bool parameter is compared with the column in the database, and ordering by
                // IDACERTOTIPO gives the list a fixed order by key.
                foreach (DUPACERTOTIPO dupAcertoTipoEntity in ConexaoEntity.uNIPRODEntities.DUPACERTOTIPO
                    .Where(row => row.PERMITELANCAMENTO == permiteLancamento).OrderBy(row => row.IDACERTOTIPO).ToList())
                {
                    listaDupAcertoTipo.Add(getDupAcertoTipoByPK(dupAcertoTipoEntity));
                }
                return listaDupAcertoTipo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
