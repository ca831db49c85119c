/*
 * Records a link from an origin duplicata to a destination duplicata as one DUPRELAC row, saved at
 * once through the modification context. The duplicata queries read the link back in either
 * direction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region DupRelac

        /// <summary>
        /// Relaciona a duplicata de origem à de destino.
        /// </summary>
        public void insertDupRelac(int idDupOrigem, int idDupDestino)
        {
            try
            {
                // Failures here go through lancarExcecaoInnerException, as they do for the other
                // writes.
                ConexaoEntity.uNIPRODEntitiesModificacao.DUPRELAC.Add(new DUPRELAC { IDDUPORIGEM = idDupOrigem, IDDUPDESTINO = idDupDestino });
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
