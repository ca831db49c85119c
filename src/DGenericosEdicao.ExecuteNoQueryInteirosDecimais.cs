/*
 * Runs SQL Server stored procedures that return no result set. Each public method binds a fixed
 * mix of integer, string, decimal, date or boolean values to caller-supplied parameter names. The
 * values come from the ParamInt, ParamStr, ParamDec, ParamDt and ParamBool properties of the
 * DGenericosEdicao argument. Every method takes the same path: put a connection from
 * Conexao.SqlCon into the shared Sqlconn field, build a stored-procedure SqlCommand, add the
 * parameters, run ExecuteNonQuery and turn the affected-row count into the shared resp field. A
 * count of at least one gives "OK", any lower count gives a fixed error sentence, and a caught
 * exception gives its message. The finally block closes Sqlconn if it is still open.
 */
namespace CamadaDados
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public partial class DGenericosEdicao
    {
        /// <summary>
        /// Binds five integers (ParamInt1 to ParamInt5) to parametro1 to parametro5, then three
        /// strings (ParamStr1 to ParamStr3) to parametro6 to parametro8. Values are read from the
        /// Genericos argument, not from the instance the method runs on, so any populated
        /// DGenericosEdicao can be passed.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIIIISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8)
        {
            try
            {
                // Sqlconn is an instance field that is replaced on every call, and the finally
                // block closes whichever connection it holds at that moment.
                Sqlconn = Conexao.SqlCon();
                // The using block disposes the command when it ends, including when
                // ExecuteNonQuery throws; closing the connection is left to the finally block.
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    // With CommandType.StoredProcedure, CommandText must be only the procedure
                    // name. SqlClient sends the parameters by name, so each parametroN has to
                    // match a parameter the procedure declares. A null or empty procedure name
                    // makes ExecuteNonQuery throw, and the catch returns that message.
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    // SqlParameter(name, value) infers the SQL type from the runtime type of the
                    // value, so an int property becomes an Int parameter and a string becomes
                    // NVarChar. A null property leaves Value null, which SqlClient treats as a
                    // parameter not supplied rather than as DBNull.
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt5));
                    cm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr3));
                    // ExecuteNonQuery returns the number of rows affected. A count of 1 or 3 gives
                    // "OK". A count of 0, or -1 when the procedure reports no count (as under SET
                    // NOCOUNT ON), gives the fixed error sentence even though nothing threw.
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                // Any failure becomes its message text and is returned in place of an exception.
                // This covers an unknown procedure, a parameter name the procedure does not
                // declare, a value the server rejects, or a connection that is not open.
                resp = exc.Message;
            }
            finally
            {
                // Checking for Open skips a connection that never opened or is already closed.
                // After closing, the field still refers to the closed connection until the next
                // call replaces it.
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            // The result is one of three strings: "OK", the fixed error sentence, or an exception
            // message; callers can tell success only by comparing with "OK".
            return resp;
        }

        /// <summary>
        /// Makes the same eight bindings as the five-integer, three-string method and adds
        /// ParamBool1 as parametro9. A bool value is inferred as a Bit parameter, so true is sent
        /// as 1 and false as 0.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIIIISSSB(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8, string parametro9)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt5));
                    cm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamBool1));
                    // Example: an update that touches one row returns 1 and gives "OK"; if the
                    // procedure's filter matches nothing, it returns 0 and gives the error
                    // sentence.
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                // A parametro9 name that the procedure does not declare reaches this point as the
                // server's error message.
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds only ParamInt1 and ParamInt2, to parametro1 and parametro2; any other properties
        /// set on Genericos are ignored.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // A procedure that runs cleanly but changes no rows for these two integers
                    // still produces the error sentence, because the only test is a count of at
                    // least one.
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds ParamInt1 to ParamInt3 to parametro1 to parametro3; ParamInt4 and ParamInt5 are
        /// not read here even if set.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds ParamInt1 to ParamInt4 to parametro1 to parametro4 in that order. It differs from
        /// the three-integer method only by the ParamInt4 binding.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds two integers, then ParamDec1 as parametro3.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // A decimal value is inferred as a Decimal parameter carrying the precision
                    // and scale of the value itself, so 12.50m goes out with scale 2.
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds three integers, then ParamDec1, so parametro4 must name the procedure's decimal
        /// parameter.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDIII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds in the order string, string, string, integer, decimal: ParamStr1 to ParamStr3 to
        /// parametro1 to parametro3, ParamInt1 to parametro4 and ParamDec1 to parametro5.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds three strings, then two decimals: ParamStr1 to ParamStr3 to parametro1 to
        /// parametro3, ParamDec1 to parametro4 and ParamDec2 to parametro5. No integer property is
        /// read.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDDSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec2));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Makes seven bindings in the order integer, integer, string, string, string, decimal,
        /// decimal, using ParamInt1, ParamInt2, ParamStr1 to ParamStr3, ParamDec1 and ParamDec2.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDDIISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDec1));
                    cm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDec2));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Adds ParamInt3 as the third parameter to the seven-binding layout. The strings move to
        /// parametro4 to parametro6 and the decimals to parametro7 and parametro8.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDDIIISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDec1));
                    cm.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDec2));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds three strings, then ParamDec1 as parametro4.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds four strings, ParamStr1 to ParamStr4, then ParamDec1 as parametro5. It is one of
        /// the two methods here that read ParamStr4.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds in mixed order: ParamInt1 to parametro1, ParamStr1 and ParamStr2 to parametro2 and
        /// parametro3, and ParamDec1 to parametro4.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds three strings, then ParamDt1 as parametro4.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDtSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    // A DateTime value is inferred as a SQL DateTime parameter, whose range starts
                    // in 1753. A default DateTime (year 1) therefore fails before reaching the
                    // procedure, and the overflow message is returned rather than thrown.
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDt1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Follows the three-string date layout with ParamStr4 added as parametro4, which moves the
        /// date to parametro5.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDtSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDt1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds ParamInt1 and ParamInt2, then ParamStr1, then ParamDec1 as parametro4.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds three integers, then ParamStr1 as parametro4 and ParamDec1 as parametro5.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds three integers, then three decimals, ParamDec1 to ParamDec3. This method and the
        /// next one are the only ones here that read ParamDec3.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDDDIII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec2));
                    cm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDec3));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Makes the same six bindings as the three-integer, three-decimal method and adds
        /// ParamStr1 as parametro7.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDDDIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));
                    cm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec2));
                    cm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDec3));
                    cm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds only ParamDt1 to parametro1. If no rows match that date, the count is 0 and the
        /// error sentence comes back even though the procedure ran without error.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDt(DGenericosEdicao Genericos, string procedure, string parametro1)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds two integers, then ParamDt1 as parametro3; the date goes last here, not first.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDtII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamDt1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Binds three integers, then ParamDt1 as parametro4. The date must fall within the SQL
        /// DateTime range, or the overflow message is returned through the catch.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDtIII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cm = Sqlconn.CreateCommand())
                {
                    cm.CommandText = procedure; cm.CommandType = CommandType.StoredProcedure;
                    cm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDt1));
                    resp = cm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception exc)
            {
                resp = exc.Message;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }
    }
}
