/*
 * Reads and creates customer credits. Reads go through the read context, either mapped row by row
 * with getCreditoByPK or projected straight into SC_Credito inside the query. The insert goes
 * through the modification context and returns the key the database generated. Read failures pass
 * through Excecao.lancarExcecao, and insert failures pass through lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Credito

        /// <summary>
        /// Copia o crédito do banco para BD_Credito. Null entra, null sai.
        /// </summary>
        private BD_Credito getCreditoByPK(CREDITO creditoEntity)
        {
            try
            {
                // The result starts as null, so a null entity falls through to the return without
                // any field being touched.
                BD_Credito credito = null;
                if (creditoEntity != null)
                {
                    credito = new BD_Credito()
                    {
                        IDCREDITO = creditoEntity.IDCREDITO,
                        IDEMP = creditoEntity.IDEMP,
                        IDCLIENTE = creditoEntity.IDCLIENTE,
                        VALORCREDITO = creditoEntity.VALORCREDITO,
                        DATACRIACAO = creditoEntity.DATACRIACAO,
                        DESCRICAO = creditoEntity.DESCRICAO,
                        CODUSUARIOCRIACAO = creditoEntity.CODUSUARIOCRIACAO
                    };
                }
                return credito;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Get

        public List<BD_Credito> getCreditoByIdEmpIdCliente(int idEmp, int idCliente)
        {
            try
            {
                List<BD_Credito> listaCredito = new List<BD_Credito>();
                // DATACRIACAO puts the oldest credit first, and IDCREDITO breaks ties between
                // credits created at the same instant, so the list order is repeatable.
                foreach (CREDITO creditoEntity in ConexaoEntity.uNIPRODEntities.CREDITO
                    .Where(row => row.IDEMP == idEmp && row.IDCLIENTE == idCliente)
                    .OrderBy(row => row.DATACRIACAO).ThenBy(row => row.IDCREDITO).ToList())
                {
                    // Each entity here comes from the query result, so the mapped credit added is
                    // never null.
                    listaCredito.Add(getCreditoByPK(creditoEntity));
                }
                return listaCredito;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Script

        /// <summary>
        /// Todos os créditos, com o nome fantasia do cliente e o nome da empresa.
        /// </summary>
        public List<SC_Credito> getCreditoScriptByTodos()
        {
            try
            {
                // This is a single query: the CLIENTE and EMPRESA navigations in the projection
                // become joins, so the names arrive with each credit without a lookup per row.
                return (
                    from row in ConexaoEntity.uNIPRODEntities.CREDITO
                    orderby row.DATACRIACAO, row.IDCREDITO
                    select new SC_Credito
                    {
                        IDCREDITO = row.IDCREDITO,
                        IDEMP = row.IDEMP,
                        IDCLIENTE = row.IDCLIENTE,
                        VALORCREDITO = row.VALORCREDITO,
                        DATACRIACAO = row.DATACRIACAO,
                        DESCRICAO = row.DESCRICAO,
                        CODUSUARIOCRIACAO = row.CODUSUARIOCRIACAO,
                        NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                        NOMEEMPRESA = row.EMPRESA.NOME
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Insert

        /// <summary>
        /// Grava o crédito e devolve o IDCREDITO que o banco deu.
        /// </summary>
        public int InsertCredito(int idEmp, int idCliente, decimal valorCredito, DateTime dataCriacao, string descricao, string codUsuarioCriacao)
        {
            try
            {
                // IDCREDITO is not set here; the database assigns it when the row is saved.
                CREDITO credito = new CREDITO()
                {
                    IDEMP = idEmp,
                    IDCLIENTE = idCliente,
                    VALORCREDITO = valorCredito,
                    DATACRIACAO = dataCriacao,
                    DESCRICAO = descricao,
                    CODUSUARIOCRIACAO = codUsuarioCriacao
                };

                // The row is added to the modification context, not the read context the getters
                // use, and it is saved on that same context.
                ConexaoEntity.uNIPRODEntitiesModificacao.CREDITO.Add(credito);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // The key is read only after SaveChanges, once the generated value has been copied
                // back into the entity; before that, the property still holds its default.
                return credito.IDCREDITO;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #endregion
    }
}
