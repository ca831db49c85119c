/*
 * Sends supplier edits and financial invoice entries to SQL Server stored procedures, one call per
 * method. Each method reads its values positionally from the generic ParamIntN, ParamStrN,
 * ParamDecN, ParamDtN and ParamBool1 slots of the DGenericosEdicao passed in, so a caller must
 * fill the slots in the order that method maps them. A method opens a connection through
 * Conexao.SqlCon into the shared Sqlconn field, builds a stored-procedure command on it, runs
 * ExecuteNonQuery and closes the connection in a finally block. The result is always a string:
 * "OK" when exactly one row was affected, a fixed message for any other count, or the exception's
 * message.
 */
using System;
using System.Data.SqlClient;

namespace CamadaDados
{
    public partial class DGenericosEdicao
    {
        /// <summary>
        /// Slot mapping: ParamInt1 is the supplier id, ParamInt2 the city id, ParamStr1 to
        /// ParamStr13 the text fields in the order below, and ParamBool1 the terceirizado flag.
        /// Unlike the other methods, this one writes to the class-level resp member rather than a
        /// local, so the result also stays in that member after the call returns.
        /// </summary>
        public string EditarFornecedor(DGenericosEdicao gEdicao)
        {
            try
            {
                // The connection is kept in the Sqlconn field rather than a local so the finally
                // block can reach it.
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spForn_editarfornecedor";
                    // With StoredProcedure, CommandText is taken as the procedure name and the
                    // parameters below are bound to it by name, so their order here does not
                    // matter but their names must match the procedure's.
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idfornecedor", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idcidade", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("nome", gEdicao.ParamStr1));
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
                    cmd.Parameters.Add(new SqlParameter("terceirizado", gEdicao.ParamBool1));

                    // Success means exactly one affected row. Zero rows, more than one, or -1
                    // (what SQL Server reports when the procedure sets NOCOUNT ON) all yield the
                    // failure message.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida"; // quando é comando DML (Insert, update, Delete OUT TEM QUE USAR EXECUTE NON QUERY)

                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failed connection, is returned as text instead of
                // thrown, so callers detect success only by comparing the result with "OK".
                resp = ex.Message;
            }
            finally
            {
                // The connection is closed here only when it is still open.
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Slot mapping: ParamInt1 is the employee, ParamInt2 the item, ParamInt3 the supplier,
        /// ParamInt4 codcoligada, ParamInt5 the entry type. ParamStr1 to ParamStr5 are plate, city,
        /// state, invoice number and order number, ParamDec1 the amount, and ParamDt1 to ParamDt3
        /// the issue, due and finance-receipt dates. The local resp here hides the class-level
        /// member.
        /// </summary>
        public string InserirNF(DGenericosEdicao LancamentoNF)
        {
            string resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spLancFin_inserirlancamento";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // The @idlancamento parameter is added first, before the values taken from the
                    // slots.
                    cmd.Parameters.Add(new SqlParameter("@idlancamento", (object)System.Data.ParameterDirection.Output));
                    cmd.Parameters.Add(new SqlParameter("@idfuncionario", LancamentoNF.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("@iditem", LancamentoNF.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("@idfornecedor", LancamentoNF.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("@codcoligada", LancamentoNF.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter("@tipolancamento", LancamentoNF.ParamInt5));
                    cmd.Parameters.Add(new SqlParameter("@placa", LancamentoNF.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("@cidade", LancamentoNF.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("@uf", LancamentoNF.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("@numeronf", LancamentoNF.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("@numeroordem", LancamentoNF.ParamStr5));
                    cmd.Parameters.Add(new SqlParameter("@valor", LancamentoNF.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("@emissao", LancamentoNF.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter("@vencimento", LancamentoNF.ParamDt2));
                    cmd.Parameters.Add(new SqlParameter("@ent_financeiro", LancamentoNF.ParamDt3));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida"; // quando é comando DML (Insert, update, Delete OUT TEM QUE USAR EXECUTE NON QUERY)

                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                // Cleanup goes through Conexao.Fecha_Sqlcon on both the success and the exception
                // paths.
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return resp;
        }

        public string EditarNF(DGenericosEdicao LancamentoNF)
        {
            string resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spLancFin_editarlancamento";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@idfuncionario", LancamentoNF.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("@iditem", LancamentoNF.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("@idfornecedor", LancamentoNF.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("@codcoligada", LancamentoNF.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter("@tipolancamento", LancamentoNF.ParamInt5));
                    cmd.Parameters.Add(new SqlParameter("@idlancamento", LancamentoNF.ParamInt6));
                    cmd.Parameters.Add(new SqlParameter("@placa", LancamentoNF.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("@cidade", LancamentoNF.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("@uf", LancamentoNF.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("@numeronf", LancamentoNF.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("@numeroordem", LancamentoNF.ParamStr5));
                    cmd.Parameters.Add(new SqlParameter("@valor", LancamentoNF.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("@emissao", LancamentoNF.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter("@vencimento", LancamentoNF.ParamDt2));
                    cmd.Parameters.Add(new SqlParameter("@ent_financeiro", LancamentoNF.ParamDt3));

                    // An update that affects no row returns the same "não foi inserida" text that
                    // the insert methods use, so the message alone does not tell which operation
                    // failed.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida"; // quando é comando DML (Insert, update, Delete OUT TEM QUE USAR EXECUTE NON QUERY)

                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                // Same cleanup as in InserirNF, reached whether or not the update threw.
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return resp;
        }

        /// <summary>
        /// This uses a narrower slot mapping that differs from InserirNF: ParamInt2 is the supplier
        /// and ParamInt3 codcoligada, and ParamStr1 to ParamStr4 are city, state, invoice number
        /// and order number. Item, plate and entry type are not sent, so a DGenericosEdicao filled
        /// for InserirNF cannot be passed here unchanged.
        /// </summary>
        public string Inserir_Adm(DGenericosEdicao LancamentoNF)
        {
            string resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spLancFin_inserirlancamento_Admin";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("@idfuncionario", LancamentoNF.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("@idfornecedor", LancamentoNF.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("@codcoligada", LancamentoNF.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("@cidade", LancamentoNF.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("@uf", LancamentoNF.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("@numeronf", LancamentoNF.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("@numeroordem", LancamentoNF.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("@valor", LancamentoNF.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("@emissao", LancamentoNF.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter("@vencimento", LancamentoNF.ParamDt2));
                    cmd.Parameters.Add(new SqlParameter("@ent_financeiro", LancamentoNF.ParamDt3));

                    // The same one-row rule applies here as in the other methods.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida"; // quando é comando DML (Insert, update, Delete OUT TEM QUE USAR EXECUTE NON QUERY)

                }
            }
            catch (Exception ex)
            {
                // As elsewhere, the exception's message becomes the return value.
                resp = ex.Message;
            }
            finally
            {
                // The connection is released here whether or not the insert succeeded.
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return resp;
        }
    }
}
