/*
 * Runs single SQL Server stored procedures that insert or update records for computers, other
 * equipment, stock movements, admission requests and candidates, purchase orders and suppliers.
 * The values arrive in the generic slots of a DGenericosEdicao instance passed as gEdicao
 * (ParamIntN, ParamStrN, ParamDtN, ParamDecN, ParamBool1), and each method maps those slots to
 * named procedure parameters. Every method follows the same sequence: get a connection from
 * Conexao.SqlCon into the shared Sqlconn member, build a StoredProcedure command, run
 * ExecuteNonQuery, turn the affected-row count into "OK" or a Portuguese error text, and close the
 * connection in finally. Exceptions are never thrown to the caller; their message comes back in
 * the same string, which is also stored in the shared resp member. Several methods read the
 * procedure name from ParamStr1, Procedure or an argument, so one binding can serve several
 * procedures.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CamadaDados
{
    public partial class DGenericosEdicao
    {
        /// <summary>
        /// Updates a computer row through the fixed procedure spINF_Editar_Computador. ParamInt1
        /// identifies the row, and ParamStr1 through ParamStr13 must be filled in exactly the order
        /// they are bound below, because each slot maps to one column parameter by position.
        /// </summary>
        public string EditarPc(DGenericosEdicao gEdicao)
        {
            try
            {
                // The connection goes into the Sqlconn member, not a local, so the finally block
                // can reach it; every call replaces whatever connection the previous call left
                // there.
                Sqlconn = Conexao.SqlCon();
                // The using block disposes only the command. The connection is closed separately
                // in finally.
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = "spINF_Editar_Computador";
                    cmd1.CommandType = CommandType.StoredProcedure;
                    // This SqlParameter(string, object) overload infers the SQL type from the
                    // runtime type of the value, so the slot's C# type decides how the value is
                    // sent.
                    cmd1.Parameters.Add(new SqlParameter("idpc", gEdicao.ParamInt1));
                    // If a ParamStr slot is null, the parameter carries no value and SQL Server
                    // treats it as not supplied unless the procedure declares a default. To send
                    // SQL NULL, the slot would have to hold DBNull.Value.
                    cmd1.Parameters.Add(new SqlParameter("tipo", gEdicao.ParamStr1));
                    cmd1.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr2));
                    cmd1.Parameters.Add(new SqlParameter("placaVideo", gEdicao.ParamStr3));
                    cmd1.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr4));
                    cmd1.Parameters.Add(new SqlParameter("processador", gEdicao.ParamStr5));
                    cmd1.Parameters.Add(new SqlParameter("memoria", gEdicao.ParamStr6));
                    cmd1.Parameters.Add(new SqlParameter("hd", gEdicao.ParamStr7));
                    cmd1.Parameters.Add(new SqlParameter("ssd", gEdicao.ParamStr8));
                    cmd1.Parameters.Add(new SqlParameter("so", gEdicao.ParamStr9));
                    cmd1.Parameters.Add(new SqlParameter("sn", gEdicao.ParamStr10));
                    cmd1.Parameters.Add(new SqlParameter("estado", gEdicao.ParamStr11));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr12));
                    cmd1.Parameters.Add(new SqlParameter("nomeMaquina", gEdicao.ParamStr13));
                    // ExecuteNonQuery returns the number of rows affected, and only exactly 1
                    // counts as success. No matching id (0), several rows, or -1 when the
                    // procedure suppresses row counts all return the error text, even though
                    // nothing threw.
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception ex)
            {
                // Any failure becomes the returned text, including a bad procedure name, a missing
                // parameter or a connection error. Callers can detect success only by comparing
                // the result to "OK".
                resp = ex.Message;
            }
            finally
            {
                // Runs on both the success and the error path. Close is called only when the state
                // is Open.
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            // resp is an instance member, so the same text also stays readable on the object after
            // the call returns.
            return resp;
        }

        /// <summary>
        /// Generic single-field insert. ParamStr1 names the procedure and ParamStr2 is sent as
        /// descricao, so any procedure taking only that one parameter can be called through here.
        /// </summary>
        public string InserirMochila(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    // ParamStr1 is used as the command text, so it is never sent as a parameter
                    // value.
                    cmd1.CommandText = gEdicao.ParamStr1;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add(new SqlParameter("descricao", gEdicao.ParamStr2));
                    // A procedure that inserts more or fewer than one row produces the error text,
                    // even if its work succeeded.
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Inserts an equipment record through the procedure named in gEdicao.ParamStr1. tipo,
        /// marca, modelo and observacao come from ParamStr2 to ParamStr5.
        /// </summary>
        public string InserirIM(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = gEdicao.ParamStr1;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add(new SqlParameter("tipo", gEdicao.ParamStr2));
                    cmd1.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr3));
                    cmd1.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr4));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr5));
                    // The test reads this.ParamStr1, while the command text comes from
                    // gEdicao.ParamStr1; the two agree when the method is called on the same
                    // object passed as gEdicao. For example, with "spINF_Inserir_Impressora" the
                    // command gets five parameters, adding sn from ParamStr6; any other procedure
                    // name gets four.
                    if (this.ParamStr1 == "spINF_Inserir_Impressora")
                    {
                        cmd1.Parameters.Add(new SqlParameter("sn", gEdicao.ParamStr6));
                    }
                    // The row count decides the answer, so the chosen procedure must affect
                    // exactly one row.
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Same layout as InserirIM, plus the row id from ParamInt1 so the procedure can locate the
        /// record to update.
        /// </summary>
        public string EditarIM(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = gEdicao.ParamStr1;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add(new SqlParameter("id", gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("tipo", gEdicao.ParamStr2));
                    cmd1.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr3));
                    cmd1.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr4));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr5));
                    // As in InserirIM, the branch compares this.ParamStr1 rather than
                    // gEdicao.ParamStr1. sn from ParamStr6 is sent only for
                    // "spINF_Editar_Impressora".
                    if (this.ParamStr1 == "spINF_Editar_Impressora")
                    {
                        cmd1.Parameters.Add(new SqlParameter("sn", gEdicao.ParamStr6));
                    }
                    // An id that matches no row gives 0 affected rows and returns the error text
                    // rather than an exception.
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Reads the procedure name from ParamStr1 and skips ParamStr2. marca, modelo and
        /// observacao come from ParamStr3 to ParamStr5, the same slots EditarMT uses for those
        /// fields.
        /// </summary>
        public string InserirMT(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    // Unlike the other equipment methods, no tipo parameter is sent, so the named
                    // procedure must not require one.
                    cmd1.CommandText = gEdicao.ParamStr1;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr3));
                    cmd1.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr4));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr5));
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Updates a record through the procedure in ParamStr1, where the caller also chooses the
        /// name of the key parameter.
        /// </summary>
        public string EditarMT(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = gEdicao.ParamStr1;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    // The parameter name is read from ParamStr2 at run time and its value from
                    // ParamInt1. The caller must therefore set ParamStr2 to the exact key
                    // parameter name the chosen procedure expects, or the call fails and returns
                    // the exception message.
                    cmd1.Parameters.Add(new SqlParameter(gEdicao.ParamStr2, gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr3));
                    cmd1.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr4));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr5));
                    // Same rule as the other methods: only exactly one affected row gives "OK".
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        #region Registrar Histórico da movimentação
        /// <summary>
        /// Atualiza o Estoque dos materiais, máquinas e veículos, de acordo com o tipo de movimentação
        /// </summary>
        /// <param name="gEdicao">Informar a instância da Classe Genérica</param>
        /// <returns>OK caso as operacoes de atualizacao do estoque d todos os itens, nesta instância, foram atualizados</returns>
        public string AtualizaEstoque_Generico(DGenericosEdicao gEdicao)
        {
            try
            {
                // Each stock update opens its own connection through Conexao.SqlCon, separate from
                // any other call in this class.
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    // The procedure name comes from the Procedure member, not ParamStr1, so the
                    // caller picks which stock procedure runs for the kind of movement.
                    cmd1.CommandText = gEdicao.Procedure;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    // ParamInt1 identifies the item and ParamDec1 is the quantity moved. Whether
                    // that quantity raises or lowers stock is decided inside the procedure, not
                    // here.
                    cmd1.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("qtdMovimento", gEdicao.ParamDec1));
                    // Even though this is an update, failure returns the text "A solicitação não
                    // foi inserida", the same text the insert methods use.
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                // The message is returned rather than thrown, so a caller that runs several stock
                // updates in a row must check each result itself.
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Registra o histórico da movimentação dos materiais, máquinas e veículos
        /// </summary>
        /// <param name="gEdicao">Informar a instância da Classe Genérica</param>
        /// <returns>OK caso o registro do histórico tenha sido inserido</returns>
        public string InsereHistorico_Generico(DGenericosEdicao gEdicao)
        {
            try
            {
                // AtualizaEstoque_Generico and this method each use their own connection with no
                // shared transaction. If one returns "OK" and the other fails, nothing here
                // reverses the first, so callers must check both strings.
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // Procedure again selects the history procedure, so the same object can carry
                    // the name for one call and then be reassigned for the next.
                    cmd.CommandText = gEdicao.Procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Four integer slots carry, in order, the item, destination user, project and
                    // the user recording the movement.
                    cmd.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idUserDestino", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idProjeto", gEdicao.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("userMovimento", gEdicao.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter("codBarras", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("tipoMovimento", gEdicao.ParamStr2));
                    // The movement date is whatever the caller put in ParamDt1; this method does
                    // not stamp the current time.
                    cmd.Parameters.Add(new SqlParameter("dtMovimento", gEdicao.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter("qtdMovimento", gEdicao.ParamDec1));
                    // Exactly one inserted history row is required for "OK".
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }
        #endregion Registrar Histórico da movimentação

        #region Solicitação de Admissão
        /// <summary>
        /// Inserts an admission request with no foreman. The procedure name is fixed, and its
        /// trailing underscore is part of the name the database must match.
        /// </summary>
        public string InserirSolicitacaoSemEncarregado(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = "spPOP_Admissao_SolicitacaoSemEncarregadoInserir_";
                    cmd1.CommandType = CommandType.StoredProcedure;
                    // ParamInt1 to ParamInt6 map to requester, project, activity, staffing table,
                    // team and hiring location in that order. The ParamInt7 slot is not read here.
                    cmd1.Parameters.Add(new SqlParameter("idSolicitante", gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("idProjeto", gEdicao.ParamInt2));
                    cmd1.Parameters.Add(new SqlParameter("idAtividade", gEdicao.ParamInt3));
                    cmd1.Parameters.Add(new SqlParameter("idQuadro", gEdicao.ParamInt4));
                    cmd1.Parameters.Add(new SqlParameter("equipe", gEdicao.ParamInt5));
                    cmd1.Parameters.Add(new SqlParameter("idLocalContratacao", gEdicao.ParamInt6));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr1));
                    // Three dates are sent, including dataTermino from ParamDt3, which the Efetivo
                    // variants below do not send.
                    cmd1.Parameters.Add(new SqlParameter("data", gEdicao.ParamDt1));
                    cmd1.Parameters.Add(new SqlParameter("dataSolicitacao", gEdicao.ParamDt2));
                    cmd1.Parameters.Add(new SqlParameter("dataTermino", gEdicao.ParamDt3));
                    // Only exactly one inserted row gives "OK"; anything else gives "A solicitação
                    // não foi inserida".
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Same bindings as the no-foreman version, plus idEncarregado from ParamInt7. It calls a
        /// procedure whose name also ends with an underscore.
        /// </summary>
        public string InserirSolicitacaoComEncarregado(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = "spPOP_Admissao_SolicitacaoComEncarregadoInserir_";
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add(new SqlParameter("idSolicitante", gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("idProjeto", gEdicao.ParamInt2));
                    cmd1.Parameters.Add(new SqlParameter("idAtividade", gEdicao.ParamInt3));
                    cmd1.Parameters.Add(new SqlParameter("idQuadro", gEdicao.ParamInt4));
                    cmd1.Parameters.Add(new SqlParameter("equipe", gEdicao.ParamInt5));
                    cmd1.Parameters.Add(new SqlParameter("idLocalContratacao", gEdicao.ParamInt6));
                    // ParamInt7 must hold the foreman's id. If the slot is left at its default,
                    // that value is sent as is.
                    cmd1.Parameters.Add(new SqlParameter("idEncarregado", gEdicao.ParamInt7));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr1));
                    cmd1.Parameters.Add(new SqlParameter("data", gEdicao.ParamDt1));
                    cmd1.Parameters.Add(new SqlParameter("dataSolicitacao", gEdicao.ParamDt2));
                    // dataTermino from ParamDt3 is sent here as well.
                    cmd1.Parameters.Add(new SqlParameter("dataTermino", gEdicao.ParamDt3));
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Differs from InserirSolicitacaoSemEncarregado only in the procedure name, which has no
        /// trailing underscore, and in sending no dataTermino. ParamDt3 is ignored.
        /// </summary>
        public string InserirSolicitacaoEfetivoSemEncarregado(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = "spPOP_Admissao_SolicitacaoEfetivoSemEncarregadoInserir";
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add(new SqlParameter("idSolicitante", gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("idProjeto", gEdicao.ParamInt2));
                    cmd1.Parameters.Add(new SqlParameter("idAtividade", gEdicao.ParamInt3));
                    cmd1.Parameters.Add(new SqlParameter("idQuadro", gEdicao.ParamInt4));
                    cmd1.Parameters.Add(new SqlParameter("equipe", gEdicao.ParamInt5));
                    cmd1.Parameters.Add(new SqlParameter("idLocalContratacao", gEdicao.ParamInt6));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr1));
                    cmd1.Parameters.Add(new SqlParameter("data", gEdicao.ParamDt1));
                    cmd1.Parameters.Add(new SqlParameter("dataSolicitacao", gEdicao.ParamDt2));
                    // The single-row rule applies: only exactly one inserted row gives "OK".
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Efetivo version with a foreman: idEncarregado comes from ParamInt7, with no dataTermino.
        /// </summary>
        public string InserirSolicitacaoEfetivoComEncarregado(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    // The procedure name has no trailing underscore, unlike the non-Efetivo
                    // procedures above.
                    cmd1.CommandText = "spPOP_Admissao_SolicitacaoEfetivoComEncarregadoInserir";
                    cmd1.CommandType = CommandType.StoredProcedure;
                    cmd1.Parameters.Add(new SqlParameter("idSolicitante", gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("idProjeto", gEdicao.ParamInt2));
                    cmd1.Parameters.Add(new SqlParameter("idAtividade", gEdicao.ParamInt3));
                    cmd1.Parameters.Add(new SqlParameter("idQuadro", gEdicao.ParamInt4));
                    cmd1.Parameters.Add(new SqlParameter("equipe", gEdicao.ParamInt5));
                    cmd1.Parameters.Add(new SqlParameter("idLocalContratacao", gEdicao.ParamInt6));
                    cmd1.Parameters.Add(new SqlParameter("idEncarregado", gEdicao.ParamInt7));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr1));
                    cmd1.Parameters.Add(new SqlParameter("data", gEdicao.ParamDt1));
                    cmd1.Parameters.Add(new SqlParameter("dataSolicitacao", gEdicao.ParamDt2));
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Adds a candidate to an existing admission request. ParamInt1 links the candidate to that
        /// request, and the function, level, sequence and situation follow in ParamInt2 to
        /// ParamInt5.
        /// </summary>
        public string InserirCandidatoSolicitacao_SemAprovacao(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Admissao_Candidato_Inserir_SemAprovacao";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idFuncao", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("nivel", gEdicao.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("sequencia", gEdicao.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter("situacao", gEdicao.ParamInt5));
                    // nome, pis, cpf and observacao are sent exactly as given. No formatting or
                    // validation of the document numbers happens here.
                    cmd.Parameters.Add(new SqlParameter("nome", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("pis", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("cpf", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("dtNascimento", gEdicao.ParamDt1));
                    // One inserted candidate row is required for "OK".
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Edits a candidate without an approval date. The slot layout differs from the insert:
        /// idCandidato is in ParamInt1 and situacao moves to ParamInt2, so an object filled for
        /// InserirCandidatoSolicitacao_SemAprovacao cannot be reused unchanged.
        /// </summary>
        public string AlterarCandidatoSolicitacao_SemAprovacao(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Admissao_Candidato_Alterar_SemAprovacao";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idCandidato", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("situacao", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("nome", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("pis", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("cpf", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("dtNascimento", gEdicao.ParamDt1));
                    // Failure here also returns "A solicitação não foi inserida", even though the
                    // operation is an update.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Same bindings as the version without approval, plus dtAprovacao from ParamDt2.
        /// </summary>
        public string AlterarCandidatoSolicitacao_ComAprovacao(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Admissao_Candidato_Alterar_ComAprovacao";
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idCandidato", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("situacao", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("nome", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("pis", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("cpf", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("dtNascimento", gEdicao.ParamDt1));
                    // ParamDt2 is sent exactly as set. Its default value is sent too if the caller
                    // never assigned it.
                    cmd.Parameters.Add(new SqlParameter("dtAprovacao", gEdicao.ParamDt2));
                    // A candidate id that matches no row affects 0 rows and returns the error
                    // text.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }
        #endregion Solicitação de Admissão

        #region Compras
        /// <summary>
        /// The procedure name comes from the procedure argument rather than from gEdicao. Every one
        /// of the seventeen values below is always bound, so whichever procedure is named must
        /// accept all of these parameter names.
        /// </summary>
        public string InserirOrdemCompra(DGenericosEdicao gEdicao, string procedure)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd1 = Sqlconn.CreateCommand())
                {
                    cmd1.CommandText = procedure;
                    cmd1.CommandType = CommandType.StoredProcedure;
                    // ParamInt1 to ParamInt8 map in order to user, supplier, billing supplier,
                    // cost center, delivery location, revision, buyer and order id.
                    cmd1.Parameters.Add(new SqlParameter("idUser", gEdicao.ParamInt1));
                    cmd1.Parameters.Add(new SqlParameter("idFornecedor", gEdicao.ParamInt2));
                    cmd1.Parameters.Add(new SqlParameter("idFornFaturamento", gEdicao.ParamInt3));
                    cmd1.Parameters.Add(new SqlParameter("idCentroCusto", gEdicao.ParamInt4));
                    cmd1.Parameters.Add(new SqlParameter("idLocalEntrega", gEdicao.ParamInt5));
                    cmd1.Parameters.Add(new SqlParameter("revisao", gEdicao.ParamInt6));
                    cmd1.Parameters.Add(new SqlParameter("idComprador", gEdicao.ParamInt7));
                    cmd1.Parameters.Add(new SqlParameter("idOrdem", gEdicao.ParamInt8));
                    // The text fields for periodicity, index, delivery term, freight type, payment
                    // terms, notes and proposal come from ParamStr1 to ParamStr7.
                    cmd1.Parameters.Add(new SqlParameter("periodicidade", gEdicao.ParamStr1));
                    cmd1.Parameters.Add(new SqlParameter("indice", gEdicao.ParamStr2));
                    cmd1.Parameters.Add(new SqlParameter("prazoEntrega", gEdicao.ParamStr3));
                    cmd1.Parameters.Add(new SqlParameter("tipoFrete", gEdicao.ParamStr4));
                    cmd1.Parameters.Add(new SqlParameter("condPagamento", gEdicao.ParamStr5));
                    cmd1.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr6));
                    cmd1.Parameters.Add(new SqlParameter("proposta", gEdicao.ParamStr7));
                    cmd1.Parameters.Add(new SqlParameter("dataAbertura", gEdicao.ParamDt1));
                    // data_Base is written with its underscore, as the procedure parameter is
                    // named.
                    cmd1.Parameters.Add(new SqlParameter("data_Base", gEdicao.ParamDt2));
                    // Exactly one affected row gives "OK"; a procedure that touches item rows as
                    // well would change that count.
                    resp = cmd1.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Inserts a supplier through the fixed procedure spForn_inserirfornecedor, with the city
        /// id in ParamInt1 and the text fields in ParamStr1 to ParamStr13.
        /// </summary>
        public string SalvarFornecedor(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spForn_inserirfornecedor";
                    cmd.CommandType = CommandType.StoredProcedure;
                    // This parameter is added first. Its value is not read back after execution,
                    // so this method does not hand a new supplier id to the caller.
                    cmd.Parameters.Add(new SqlParameter("idfornecedor", ParameterDirection.Output));
                    cmd.Parameters.Add(new SqlParameter("idcidade", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("nome", gEdicao.ParamStr1));
                    // cpf_cnpj is passed through as given; nothing here checks whether it is an
                    // individual or a company number.
                    cmd.Parameters.Add(new SqlParameter("cpf_cnpj", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("contato", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("telefone", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("celular", gEdicao.ParamStr5));
                    cmd.Parameters.Add(new SqlParameter("email", gEdicao.ParamStr6));
                    cmd.Parameters.Add(new SqlParameter("website", gEdicao.ParamStr7));
                    cmd.Parameters.Add(new SqlParameter("ie", gEdicao.ParamStr8));
                    cmd.Parameters.Add(new SqlParameter("logradouro", gEdicao.ParamStr9));
                    cmd.Parameters.Add(new SqlParameter("numero", gEdicao.ParamStr10));
                    cmd.Parameters.Add(new SqlParameter("bairro", gEdicao.ParamStr11));
                    cmd.Parameters.Add(new SqlParameter("CEP", gEdicao.ParamStr12));
                    cmd.Parameters.Add(new SqlParameter("emailNF", gEdicao.ParamStr13));
                    // ParamBool1 is sent as terceirizado, and a bool value is mapped by SqlClient
                    // to the SQL bit type.
                    cmd.Parameters.Add(new SqlParameter("terceirizado", gEdicao.ParamBool1));
                    // Only the status text is returned: "OK" for one inserted row, otherwise the
                    // error text.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception ex)
            {
                // An exception message, for example from a duplicate key raised by the procedure,
                // is returned as the result text.
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }
        #endregion Compras
    }
}
