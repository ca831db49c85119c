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
        /// Relaciona a duplicata de origem à de destino. A tabela DUPRELAC não tem entidade no
        /// modelo: é gravada por SQL com parâmetros.
        /// </summary>
        public void insertDupRelac(int idDupOrigem, int idDupDestino)
        {
            try
            {
                ConexaoEntity.uNIPRODEntitiesModificacao.Database.ExecuteSqlCommand(
                    "INSERT INTO DUPRELAC (IDDUPORIGEM, IDDUPDESTINO) VALUES (@p0, @p1)",
                    idDupOrigem, idDupDestino);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
