using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region NotaFiscal

        /// <summary>
        /// Passa para "P" (paga) as notas que ainda não estão paga, cancelada ou devolvida
        /// (CODSTATUSMOV "P", "C", "D") e cujas duplicatas a receber não canceladas estão todas
        /// baixadas (com ao menos uma duplicata).
        /// </summary>
        public void setNotasPagas()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                var duplicatas = contexto.DUPLICATA.Where(dup => dup.ISRECEBIMENTO == true && dup.DATACANCEL == null);

                var listaNota = contexto.NOTA.Where(nota =>
                    nota.CODSTATUSMOV != "P" && nota.CODSTATUSMOV != "C" && nota.CODSTATUSMOV != "D" &&
                    duplicatas.Any(dup => dup.IDNOTA == nota.IDNOTA) &&
                    !duplicatas.Any(dup => dup.IDNOTA == nota.IDNOTA && dup.DATABAIXA == null)).ToList();

                foreach (NOTA nota in listaNota)
                {
                    nota.CODSTATUSMOV = "P";
                }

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
