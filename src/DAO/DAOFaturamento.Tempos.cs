using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region TEMPOS DA NOTA
        // As tabelas dos tempos (TEMPOS) e dos seus tipos (TEMPOSTIPO) não estão no modelo: lidas
        // e gravadas por SQL com parâmetros, nas colunas que BD_Tempos e BD_TemposTipo trazem.

        public List<BD_Tempos> getTemposByIdMovTempos(int idMovTempos)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.Database.SqlQuery<BD_Tempos>(
                    "SELECT IDTEMPOS, IDMOVTEMPOS, IDTIPO, DATA, USUARIO FROM TEMPOS WHERE IDMOVTEMPOS = @p0 ORDER BY DATA, IDTEMPOS",
                    idMovTempos).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nulo quando o tipo não existe.
        /// </summary>
        public BD_TemposTipo getTemposTipoByIdTipo(int idTipo)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.Database.SqlQuery<BD_TemposTipo>(
                    "SELECT IDTIPO, DESCRICAO FROM TEMPOSTIPO WHERE IDTIPO = @p0",
                    idTipo).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// idTempos vem do contador IDMOV (AUTOINC), dado pelo serviço.
        /// </summary>
        public void insertTempos(int idMovTempos, int idTempos, int tipo, DateTime data, string codUsuario)
        {
            try
            {
                ConexaoEntity.uNIPRODEntitiesModificacao.Database.ExecuteSqlCommand(
                    "INSERT INTO TEMPOS (IDTEMPOS, IDMOVTEMPOS, IDTIPO, DATA, USUARIO) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    idTempos, idMovTempos, tipo, data, (object)codUsuario ?? DBNull.Value);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
