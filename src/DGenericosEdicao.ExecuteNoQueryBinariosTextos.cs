/*
 * Runs a named stored procedure as a non-query, taking every argument value from the Param fields
 * of a DGenericosEdicao passed in, with one method per mix of integer, string, date, decimal and
 * binary fields. Every method follows the same steps: take a connection from Conexao.SqlCon, build
 * a StoredProcedure command, pair each caller-supplied parameter name with a fixed field, execute,
 * and close the connection in finally. The caller must fill the needed fields on that object
 * before the call and pass the names in the order the method pairs them. The result comes back
 * through the shared resp field as "OK", a fixed error text for zero rows, or an exception
 * message.
 */
using System;
using System.Data.SqlClient;

namespace CamadaDados
{
    public partial class DGenericosEdicao
    {
        /// <summary>
        /// Runs one stored procedure and binds five integers, two strings and three dates taken
        /// from Genericos, not from this instance. It returns "OK" only when ExecuteNonQuery
        /// reports at least one affected row. Any other return value is an error text, so callers
        /// must compare against "OK" exactly.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDtDtDtIIIIISS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8,
string parametro9,
string parametro10)
        {

            // Exceptions from any step inside the try, including a null Genericos, come back as
            // the returned message rather than propagating.
            try
            {
                // Sqlconn and resp are members of this object, not locals, so overlapping calls on
                // one instance share and overwrite them. ExecuteNonQuery needs an open connection.
                // If SqlCon hands back a closed one, the InvalidOperationException surfaces as the
                // returned message.
                Sqlconn = Conexao.SqlCon();
                // CreateCommand ties the command to Sqlconn. The using block disposes only the
                // command, not the connection, so closing is handled separately in finally.
                // Nothing here calls Open, so the command can only run if SqlCon returns a
                // connection that is already open.
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    // With CommandType.StoredProcedure, CommandText must be the procedure name
                    // alone. Arguments travel only through Parameters, never inside this text.
                    Command.CommandText = procedure;
                    // Without this line the default CommandType.Text would apply, and the name
                    // would be sent as a SQL batch, so the named parameters would not reach the
                    // procedure as its arguments.
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Each parameter name must match a parameter declared by the procedure. With
                    // CommandType.StoredProcedure, SqlClient binds by name, so the order of the
                    // Add calls does not matter. The SQL type is inferred from the runtime type of
                    // each value.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // Names pair with fields by their position in the argument list: parametro1
                    // goes with ParamInt1, parametro2 with ParamInt2, and so on up to parametro10
                    // with ParamDt3. A caller must list the procedure's parameter names in this
                    // field order, whatever order the procedure declares them in.
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt5));
                    // A C# null value is sent as "not supplied", not as SQL NULL. The procedure
                    // then uses its declared default, or fails with a missing-parameter error
                    // whose text is returned.
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr1));
                    // An empty string is still a supplied value and reaches the procedure as an
                    // empty string, unlike a null field.
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr2));
                    // If the date field holds a DateTime, it is inferred as SQL datetime, which
                    // starts in 1753. An unset DateTime.MinValue then fails with an overflow
                    // before the procedure runs.
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDt1));
                    Command.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamDt2));
                    // ParamDt3 is read only by this overload and the twelve-value one below, so it
                    // needs setting only before calling one of those two.
                    Command.Parameters.Add(new SqlParameter(parametro10, Genericos.ParamDt3));
                    // ExecuteNonQuery returns the affected-row count, including rows changed by
                    // triggers. Example: 3 rows gives "OK", while 0 rows gives the error text. A
                    // procedure running SET NOCOUNT ON returns -1 and is also reported as an error
                    // even when it succeeds.
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                // Only the message is kept. The exception type, SQL error number and stack trace
                // are dropped, so callers cannot tell a constraint violation from a lost
                // connection except by text.
                resp = ex.Message;
            }
            finally
            {
                // Closing is done here so it runs whether the command succeeded or threw. The
                // State check avoids acting on a connection that never opened.
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            // Every path that reaches this line has assigned resp, either in try on success or in
            // catch on failure. On a single thread, a call therefore never returns a value left
            // over from an earlier call.
            return resp;
        }


        /// <summary>
        /// Same flow as the ten-value overload, plus ParamStr3 and ParamStr4. The procedure named
        /// here must declare all twelve parameters, or an extra-argument error is returned.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDtDtDtIIIIISSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8,
string parametro9,
string parametro10,
string parametro11,
string parametro12)
        {

            try
            {
                // Each call replaces Sqlconn with whatever SqlCon returns. On a single thread, the
                // finally block below therefore closes this call's connection, not one from an
                // earlier call on the same instance.
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Example of the shifted layout: the integer names stay at parametro1 to
                    // parametro5 and the first two string names at 6 and 7, as in the ten-value
                    // form. ParamStr3 and ParamStr4 then take positions 8 and 9, which pushes the
                    // three date names to parametro10, parametro11 and parametro12.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt5));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr2));
                    // Nothing in this method clears the fields it reads, so ParamStr3 and
                    // ParamStr4 still hold whatever an earlier use of the same object left in them
                    // unless the caller sets them again.
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamStr4));
                    Command.Parameters.Add(new SqlParameter(parametro10, Genericos.ParamDt1));
                    Command.Parameters.Add(new SqlParameter(parametro11, Genericos.ParamDt2));
                    Command.Parameters.Add(new SqlParameter(parametro12, Genericos.ParamDt3));
                    // Example: an UPDATE inside the procedure whose WHERE clause matches no row
                    // returns 0, so the call yields the fixed error text even though SQL Server
                    // reported no error.
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                // Close runs after catch has already stored the message, so a failure while
                // closing would escape as an exception instead of being returned as text.
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// This overload starts with five strings, then one integer, one date and the binary field.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByDtISSSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Names here start with strings: parametro1 to parametro5 pair with ParamStr1
                    // to ParamStr5, parametro6 with ParamInt1, parametro7 with ParamDt1 and
                    // parametro8 with the binary field.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    // ParamStr5 is read by four overloads in this file: this one, the two other
                    // binary overloads that send five strings, and the six-string form at the end.
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr5));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamInt1));
                    // Only one date is sent, from ParamDt1. ParamDt2 and ParamDt3 are ignored by
                    // this overload even if they are set.
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt1));
                    // A byte array is inferred as varbinary sized to its length. A null array
                    // counts as not supplied, not as an empty value.
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// This overload binds five strings, four integers, one date and the binary field, eleven
        /// values in all.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByDtIIIISSSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8,
string parametro9,
string parametro10,
string parametro11)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    // The pairing of names with fields holds even though the adds are out of
                    // order. parametro4 still maps to ParamStr4 and parametro5 to ParamStr5,
                    // parametro6 to parametro9 map to ParamInt1 to ParamInt4, parametro10 maps to
                    // ParamDt1 and parametro11 to the binary field.
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));                    
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr5));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamInt2));
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamInt3));
                    Command.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamInt4));
                    Command.Parameters.Add(new SqlParameter(parametro10, Genericos.ParamDt1)); 
                    // ParamStr4 is added after the date. Binding is by name, so this placement
                    // does not shift any other value.
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    // The binary value keeps its place at the last name, parametro11, even though
                    // ParamStr4 is added just before it.
                    Command.Parameters.Add(new SqlParameter(parametro11, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        

        /// <summary>
        /// Two strings, four integers, one date and the binary field are passed to the procedure.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByDtIIIISS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Only ParamStr1 and ParamStr2 are sent. ParamStr3 and later string fields are
                    // not read by this overload.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    // Integers begin at the third name here, so parametro3 to parametro6 carry
                    // ParamInt1 to ParamInt4, with the date at parametro7 and the binary field at
                    // parametro8.
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt2));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt3));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamInt4));
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt1));
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// This is the only binary overload that also sends a second date, ParamDt2. Its procedure
        /// must accept both dates.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByDtDtIIIISSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8,
string parametro9,
string parametro10,
string parametro11)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Layout: parametro1 to parametro4 take ParamStr1 to ParamStr4, parametro5 to
                    // parametro8 take ParamInt1 to ParamInt4, parametro9 and parametro10 take the
                    // two dates, and parametro11 takes the binary field.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));                    
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamInt2));

                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamInt3));
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamInt4));
                    Command.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamDt1));
                    // Each date gets its own inferred type. An unset ParamDt2 therefore fails the
                    // whole call even when ParamDt1 is valid, and the procedure is never run.
                    Command.Parameters.Add(new SqlParameter(parametro10, Genericos.ParamDt2));
                    Command.Parameters.Add(new SqlParameter(parametro11, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// Four strings, three integers, one date and the binary field.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByDtIIISSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8,
string parametro9)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Strings fill parametro1 to parametro4 and integers parametro5 to parametro7,
                    // then the date goes to parametro8 and the binary field to parametro9.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamInt2));
                    // ParamInt4 is not read here, so a value left in it from another call has no
                    // effect on this procedure.
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamInt3));
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDt1));
                    Command.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// Four strings, two integers, one date and the binary field.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByDtIISSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Same order as the overload above without ParamInt3, so the date moves up to
                    // parametro7 and the binary field to parametro8.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamInt2));
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt1));
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }



        /// <summary>
        /// This is the only overload that sends the decimal field.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDcDtIISS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Strings go to parametro1 and parametro2, integers to 3 and 4, the date to 5
                    // and the decimal to 6. No binary field is read.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt2));                    
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDt1));
                    // Precision and scale are inferred from the decimal value itself. SQL Server
                    // then converts it to the procedure's declared decimal type, so digits beyond
                    // that scale are rounded there, not here.
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDec1));
                    // A value with more integer digits than the procedure's declared precision
                    // fails conversion on the server, and that error's message is returned instead
                    // of "OK".
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// Five strings, one date and the binary field, with no integers.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByDtSSSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // With no integers, parametro1 to parametro5 take the five strings directly,
                    // followed by the date at parametro6 and the binary field at parametro7.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr5));                    
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt1));
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// The integer is bound first, then two strings and the binary field.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByISS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Integer first: parametro1 takes ParamInt1, parametro2 and parametro3 take
                    // ParamStr1 and ParamStr2, and parametro4 takes the binary field.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamByte1));             
                    // No date is bound, so an unset ParamDt1 on the object does not affect this
                    // call.
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }



        /// <summary>
        /// Two integers, four strings and the binary field.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByIISSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // parametro1 and parametro2 take the two integers, parametro3 to parametro6
                    // the four strings, and parametro7 the binary field.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr4));                    
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// Three integers, four strings and the binary field.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByIIISSSS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3,
string parametro4,
string parametro5,
string parametro6,
string parametro7,
string parametro8)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Like the two-integer form above with ParamInt3 added at parametro3. That
                    // shifts the strings to parametro4 through parametro7 and the binary field to
                    // parametro8.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr3));
                    Command.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr4));
                    Command.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }



        /// <summary>
        /// Two strings and the binary field only.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryBySS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Three values only: parametro1 and parametro2 take ParamStr1 and ParamStr2,
                    // and parametro3 takes the binary field.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));                  
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// One integer, one string and the binary field, with parametro1 paired to ParamInt1,
        /// parametro2 to ParamStr1 and parametro3 to ParamByte1.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryByIS(DGenericosEdicao Genericos, string procedure, string parametro1,
string parametro2,
string parametro3)

        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamByte1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Single-parameter form. The one name given is bound to ParamStr1.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryS(DGenericosEdicao Genericos, string procedure, string parametro)
        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // Only ParamStr1 is read. Every other field on the object is ignored by this
                    // overload.
                    Command.Parameters.Add(new SqlParameter(parametro, Genericos.ParamStr1));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// Two strings, from ParamStr1 and ParamStr2.
        /// </summary>
        public string MetodoGenericoExecuteNoQuerySS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2)
        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // parametro1 takes ParamStr1 and parametro2 takes ParamStr2. Swapping the two
                    // names swaps which value each procedure parameter receives, because the
                    // pairing follows argument position.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// Three strings, from ParamStr1 to ParamStr3.
        /// </summary>
        public string MetodoGenericoExecuteNoQuerySSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // The names pair in order with ParamStr1 to ParamStr3. If the procedure has a
                    // fourth parameter with no default, the call fails with a missing-parameter
                    // message.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


        /// <summary>
        /// This is the only overload that reads ParamStr6. Strings are inferred as nvarchar sized
        /// to each value, so a value longer than the procedure's declared parameter length is
        /// truncated by SQL Server, not rejected here.
        /// </summary>
        public string MetodoGenericoExecuteNoQuerySSSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
            string parametro4, string parametro5, string parametro6)
        {

            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Command = Sqlconn.CreateCommand())
                {
                    Command.CommandText = procedure;
                    Command.CommandType = System.Data.CommandType.StoredProcedure;
                    // parametro1 to parametro6 pair with ParamStr1 to ParamStr6 in order. No
                    // integer, date or binary field is read.
                    Command.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    Command.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Command.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr3));

                    Command.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr4));
                    Command.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr5));
                    Command.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr6));
                    resp = (Command.ExecuteNonQuery() >= 1) ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }


    }

}
