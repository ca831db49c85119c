/*
 * Builds wrapped exceptions for data-layer callers. When DAO.ConexaoEntity.uNIPRODEntities is set,
 * each helper first restarts the shared connection and switches it back to the database that was
 * active. It then takes the calling method and class from the stack trace and returns a new
 * Exception whose message puts that location before a chosen message, keeping the original
 * exception as InnerException. lancarExcecao uses the outer message. lancarExcecaoInnerException
 * walks down the inner chain and appends entity validation errors. Both return rather than throw,
 * so the caller must throw the result.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Data.Entity.Validation;

namespace CamadaDados
{
    class Excecao
    {
            
        /// <summary>
        /// Example: ex.Message "Timeout" raised in method Salvar of class X gives " -&gt; Erro ao
        /// executar Salvar (X): Timeout".
        /// </summary>
        public static Exception lancarExcecao (Exception ex, string infoAdicional = null) {

            // Reinicia conexão para voltar Conexao ao Usuario da Sessão da Aplicação
            if (DAO.ConexaoEntity.uNIPRODEntities != null)
            {
                // The name is saved before iniciaConexao so trocaBancoDados can point the new
                // connection at the same database.
                string BancoDadosAtivo = DAO.ConexaoEntity.BancoDadosAtivo;

                DAO.ConexaoEntity.iniciaConexao();
                DAO.ConexaoEntity.trocaBancoDados(BancoDadosAtivo);
            }

            StackTrace stackTrace = new StackTrace();             
            // Frame 1 is the method that called this helper, so the message names the caller and
            // not lancarExcecao. A helper wrapped in another helper would name the wrapper
            // instead.
            MethodBase methodBase = stackTrace.GetFrame(1).GetMethod();
            string metodo = methodBase.Name;
            string classe = methodBase.DeclaringType.Name;

            string result = "";
            // Null, empty or whitespace infoAdicional selects the short form. Any other value is
            // quoted between the location and the message.
            if (String.IsNullOrWhiteSpace(infoAdicional))
            {
                result = " -> Erro ao executar " + metodo + " (" + classe + "): " + ex.Message;     
            }
            else
            {

                result = " -> Erro ao executar " + metodo + " (" + classe + "). \"" + infoAdicional + "\": " + ex.Message;     
            }
                        
            return new Exception(result, ex);

        } 

        /// <summary>
        /// Uses the same reset and caller lookup as lancarExcecao, but takes the message from a
        /// deeper exception and adds validation details.
        /// </summary>
        public static Exception lancarExcecaoInnerException (Exception ex, string infoAdicional = null) {

            // Reinicia conexão para voltar Conexao ao Usuario da Sessão da Aplicação
            if (DAO.ConexaoEntity.uNIPRODEntities != null)
            {
                string BancoDadosAtivo = DAO.ConexaoEntity.BancoDadosAtivo;

                DAO.ConexaoEntity.iniciaConexao();
                DAO.ConexaoEntity.trocaBancoDados(BancoDadosAtivo);
            }

            StackTrace stackTrace = new StackTrace();             
            MethodBase methodBase = stackTrace.GetFrame(1).GetMethod();
            string metodo = methodBase.Name;
            string classe = methodBase.DeclaringType.Name;

            int i = 0;
            Exception novaexcecao = ex;
            // Goes at most three levels down InnerException, because i reaches 3 on the third step
            // and the loop breaks. A chain of ex plus four inner exceptions reports the third
            // inner one. A lone ex reports itself.
            while (novaexcecao.InnerException != null) {
                novaexcecao = novaexcecao.InnerException;
                i++;
                if (i > 2) {
                    break;
                }
            }

            string result = "";
            if (String.IsNullOrWhiteSpace(infoAdicional))
            {
                result = " -> Erro ao executar " + metodo + " (" + classe + "): " + novaexcecao.Message;     
            }
            else
            {
                result = " -> Erro ao executar " + metodo + " (" + classe + "). \"" + infoAdicional + "\": " + novaexcecao.Message;     
            }

            // This is an exact type check, so a subclass would not match. Each validation message
            // is appended with " - ": two errors turn "...: msg" into "...: msg - first - second".
            if (novaexcecao.GetType() == typeof(DbEntityValidationException))
            {
                var x = (DbEntityValidationException)novaexcecao;

                if (x.EntityValidationErrors != null) {
                    foreach (var EntityValidationResult in x.EntityValidationErrors) {
                        if (EntityValidationResult.ValidationErrors != null)
                        {
                            foreach (var error in EntityValidationResult.ValidationErrors)
                            {
                                string errorMessage = error.ErrorMessage;
                                result += " - " + errorMessage;
                            }
                        }
                    }
                }

            }
                        
            // The original ex stays as InnerException, not the deeper one picked above, so the
            // full chain is kept.
            return new Exception(result, ex);

        }        
        
    }

}
