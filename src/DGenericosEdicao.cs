using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace CamadaDados
{
    public partial class DGenericosEdicao
    {
        /// <summary>
        /// Integer slots, bound by position. In every method the first parameter name passed in
        /// gets ParamInt1, the second gets ParamInt2, and so on until the ints run out. The methods
        /// here bind at most ParamInt1 through ParamInt5. An unset slot keeps its default of 0, and
        /// 0 is sent to the procedure as a real value, not as a missing one.
        /// </summary>
        public int ParamInt1 { get; set; }
        public int ParamInt2 { get; set; }
        public int ParamInt3 { get; set; }
        public int ParamInt4 { get; set; }
        public int ParamInt5 { get; set; }
        public int ParamInt6 { get; set; }
        public int ParamInt7 { get; set; }
        public int ParamInt8 { get; set; }
        /// <summary>
        /// Decimal slots. The long constructor fills them, and the parameterless constructor leaves
        /// them at 0.
        /// </summary>
        public decimal ParamDec1 { get; set; }
        public decimal ParamDec2 { get; set; }
        public decimal ParamDec3 { get; set; }
        public decimal ParamDec4 { get; set; }
        public decimal ParamDec5 { get; set; }
        /// <summary>
        /// Neither constructor sets this slot, so it stays 0 unless it is assigned directly.
        /// </summary>
        public double ParamDob1 { get; set; }
        /// <summary>
        /// The long constructor sets this property. The methods below take the procedure name as a
        /// separate argument, so assigning this property does not choose the procedure they run.
        /// </summary>
        public string Procedure { get; set; }
        /// <summary>
        /// String slots, bound after the integers in the same positional way. For example, in a
        /// method whose name ends in ISS, the second and third names get ParamStr1 and ParamStr2. A
        /// null here becomes a SqlParameter whose Value is null, which ADO.NET treats as "use the
        /// procedure's default". If the procedure has no default for that parameter, the call fails
        /// and its message is returned instead of "OK".
        /// </summary>
        public string ParamStr1 { get; set; }
        public string ParamStr2 { get; set; }
        public string ParamStr3 { get; set; }
        public string ParamStr4 { get; set; }
        public string ParamStr5 { get; set; }
        public string ParamStr6 { get; set; }
        public string ParamStr7 { get; set; }
        public string ParamStr8 { get; set; }
        public string ParamStr9 { get; set; }
        public string ParamStr10 { get; set; }
        public string ParamStr11 { get; set; }
        public string ParamStr12 { get; set; }
        public string ParamStr13 { get; set; }
        /// <summary>
        /// DateTime slots. They hold DateTime.MinValue unless the long constructor or an assignment
        /// sets them.
        /// </summary>
        public DateTime ParamDt1 { get; set; }
        public DateTime ParamDt2 { get; set; }
        public DateTime ParamDt3 { get; set; }
        /// <summary>
        /// Binary slot. It is null unless the long constructor or an assignment sets it.
        /// </summary>
        public byte[] ParamByte1 { get; set; }
        /// <summary>
        /// The long constructor takes no argument for this slot or for ParamNullDt1, ActionUser and
        /// ActionDate, so these four keep their defaults (false, null, 0 and DateTime.MinValue)
        /// until they are assigned.
        /// </summary>
        public bool ParamBool1 { get; set; }
        public DateTime? ParamNullDt1 { get; set; }
        public int ActionUser { get; set; }
        public DateTime ActionDate { get; set; }

        /// <summary>
        /// Holds the connection used by the latest call. Each method replaces it with the result of
        /// Conexao.SqlCon() and closes it in finally. It starts as a new, unopened SqlConnection.
        /// If the first SqlCon() call throws, finally still finds an object here whose State is
        /// Closed, so it skips Close.
        /// </summary>
        SqlConnection Sqlconn = new SqlConnection();
        /// <summary>
        /// Holds the reply of the latest call. Every method overwrites it with "OK", the fixed
        /// error text or an exception message, and then returns it.
        /// </summary>
        string resp = "";

        /// <summary>
        /// Leaves every slot at its type default: ints, decimals and the double are 0, strings and
        /// the byte array are null, DateTime fields are DateTime.MinValue and ParamNullDt1 is null.
        /// Callers then set only the slots that the chosen method binds.
        /// </summary>
        public DGenericosEdicao()
        {
        }

        /// <summary>
        /// Fills the slots in one call, taking its arguments in this order: ints 1 to 7, decimals 1
        /// to 5, the procedure name, strings 1 to 13, dates 1 to 3, then the byte array. ParamInt8,
        /// ParamDob1, ParamBool1, ParamNullDt1, ActionUser and ActionDate are not among its
        /// arguments, so they keep their defaults.
        /// </summary>
        public DGenericosEdicao(int paramInt1, int paramInt2, int paramInt3, int paramInt4, int paramInt5, int paramInt6, int paramInt7,
            decimal paramDec1, decimal paramDec2, decimal paramDec3, decimal paramDec4, decimal paramDec5,
            string procedure, string paramStr1, string paramStr2, string paramStr3, string paramStr4,
            string paramStr5, string paramStr6, string paramStr7, string paramStr8, string paramStr9,
            string paramStr10, string paramStr11, string paramStr12, string paramStr13,
            DateTime paramDt1, DateTime paramDt2, DateTime paramDt3, byte[] paramByte1)
        {
            ParamInt1 = paramInt1;
            ParamInt2 = paramInt2;
            ParamInt3 = paramInt3;
            ParamInt4 = paramInt4;
            ParamInt5 = paramInt5;
            ParamInt6 = paramInt6;
            ParamInt7 = paramInt7;

            ParamDec1 = paramDec1;
            ParamDec2 = paramDec2;
            ParamDec3 = paramDec3;
            ParamDec4 = paramDec4;
            ParamDec5 = paramDec5;

            Procedure = procedure;
            ParamStr1 = paramStr1;
            ParamStr2 = paramStr2;
            ParamStr3 = paramStr3;
            ParamStr4 = paramStr4;
            ParamStr5 = paramStr5;
            ParamStr6 = paramStr6;
            ParamStr7 = paramStr7;
            ParamStr8 = paramStr8;
            ParamStr9 = paramStr9;
            ParamStr10 = paramStr10;
            ParamStr11 = paramStr11;
            ParamStr12 = paramStr12;
            ParamStr13 = paramStr13;

            ParamDt1 = paramDt1;
            ParamDt2 = paramDt2;
            ParamDt3 = paramDt3;

            ParamByte1 = paramByte1;
        }

        /// <summary>
        /// Runs a procedure that takes one int: the name in parametro gets Genericos.ParamInt1. The
        /// value comes from the Genericos argument, not from this instance. The connection and
        /// reply fields, however, belong to this instance, and one object may play both roles.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryI(DGenericosEdicao Genericos, string procedure, string parametro)
        {
            try
            {
                // Conexao.SqlCon() supplies the connection, and the command below runs on it as
                // returned. Afterwards, the finally block closes it only if its State is Open.
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                    {
                    Sqlcomm.CommandText = procedure;
                    // With StoredProcedure, CommandText is a bare procedure name. Parameters are
                    // matched to the procedure's own parameters by the names passed in, such as
                    // "@id", not by declaration order. A name that the procedure does not declare
                    // makes SQL Server raise an error, and the catch turns that error into the
                    // returned text.
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    // SqlParameter(string, object) infers the SQL type from the boxed value, so an
                    // int becomes an int parameter.
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro, Genericos.ParamInt1));

                    // ExecuteNonQuery returns the number of rows affected, and any count of 1 or
                    // more gives "OK". Example: an UPDATE that touches 3 rows returns 3, which
                    // gives "OK"; one that touches no rows returns 0, which gives the error text.
                    // A procedure running with SET NOCOUNT ON reports -1, which also gives the
                    // error text.
                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                // No exception is rethrown, including SQL Server errors raised inside the
                // procedure. Its message becomes the reply, so callers can detect success only by
                // comparing the result with "OK".
                resp = ex.Message;
            }
            finally
            {
                // Runs on both success and failure. The using block disposes only the command, so
                // this is the step that closes the connection. The State check skips Close when
                // the connection held in the field is not open.
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            // By the time this line runs, finally has completed and the reply has been set on
            // either the try path or the catch path.
            return resp;
        }

        /// <summary>
        /// Same flow as the one-int method, plus one string: parametro1 gets ParamInt1 and
        /// parametro2 gets ParamStr1.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // A null ParamStr1 is sent as a parameter without a value. The procedure's
                    // default then applies, or the call fails with a message about a missing
                    // parameter.
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Four parameters: ParamInt1, then ParamStr1 to ParamStr3 for parametro2 to parametro4.
        /// Swapping two of the names passed in swaps the values the procedure receives, because
        /// values follow name position, not name text.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr3));

                    // The same reply rule applies: a count of 1 or more gives "OK", while 0 or -1
                    // gives the fixed error text.
                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Five parameters: ParamInt1, then ParamStr1 to ParamStr4 for parametro2 to parametro5.
        /// The reply follows the same rules as the other methods for "OK", a zero count and
        /// exceptions.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryISSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr4));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Six parameters: ParamInt1, then ParamStr1 to ParamStr5 for parametro2 to parametro6.
        /// Slots after ParamStr5 are not sent, even if they are set.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryISSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr4));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr5));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Three parameters: ParamInt1, ParamStr1 and ParamStr2. Pass the names in the order the
        /// values are bound; the procedure's declaration order does not matter, because SQL Server
        /// matches by name.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Two ints before the strings: ParamInt1 and ParamInt2 go to parametro1 and parametro2,
        /// and ParamStr1 goes to parametro3.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Four parameters: ParamInt1 to ParamInt3 for parametro1 to parametro3, then ParamStr1 for
        /// parametro4.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Four parameters split evenly: ParamInt1 and ParamInt2, then ParamStr1 and ParamStr2. The
        /// IIIS method also takes four names, but there parametro3 gets ParamInt3 instead of
        /// ParamStr1.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Ten parameters: ParamInt1 and ParamInt2, then ParamStr1 to ParamStr8 for parametro3 to
        /// parametro10. Example: parametro5 receives ParamStr3, because the string index is the
        /// name index minus the two int slots.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIISSSSSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8, string parametro9, string parametro10)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr4));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr5));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr6));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamStr7));
                    // ParamStr8 is the highest string slot that any method here binds, so
                    // ParamStr9 to ParamStr13 never reach a procedure through these methods.
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro10, Genericos.ParamStr8));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Nine parameters: ParamInt1 and ParamInt2, then ParamStr1 to ParamStr7 for parametro3 to
        /// parametro9.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIISSSSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8, string parametro9)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr4));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr5));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr6));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamStr7));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Ten parameters, the same count as the IISSSSSSSS method, but with three ints and seven
        /// strings. Here parametro3 takes ParamInt3, not ParamStr1, so choose the method by its mix
        /// of types, not only by its count.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIISSSSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8, string parametro9, string parametro10)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr4));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr5));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamStr6));
                    // The last name gets ParamStr7. ParamStr8 is not sent by this method.
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro10, Genericos.ParamStr7));
                    
                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Eleven parameters, the most that any method here binds: ParamInt1 to ParamInt3, then
        /// ParamStr1 to ParamStr8 for parametro4 to parametro11.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIISSSSSSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8, string parametro9, string parametro10, string parametro11)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr4));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr5));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro9, Genericos.ParamStr6));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro10, Genericos.ParamStr7));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro11, Genericos.ParamStr8));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Five parameters: ParamInt1 to ParamInt3, then ParamStr1 and ParamStr2 for parametro4 and
        /// parametro5.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Five parameters, the same count as the IIISS method but with two ints and three strings.
        /// Here parametro3 gets ParamStr1, not ParamInt3.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Six parameters: ParamInt1 to ParamInt3 for the first three names, then ParamStr1 to
        /// ParamStr3 for parametro4 to parametro6.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr3));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Seven parameters: ParamInt1 to ParamInt5, then ParamStr1 and ParamStr2. This is the only
        /// method here that binds ParamInt5, so it is the only one in which an unset fifth int
        /// sends 0.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIIIISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt5));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr2));

                    // As in every method here, a procedure that affects no rows, or reports -1,
                    // gives the error text rather than "OK".
                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Seven parameters, the same count as the IIIIISS method, but with four ints and three
        /// strings. Here parametro5 gets ParamStr1 instead of ParamInt5.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryIIIISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4, string parametro5, string parametro6, string parametro7)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand Sqlcomm = Sqlconn.CreateCommand())
                {
                    Sqlcomm.CommandText = procedure;
                    Sqlcomm.CommandType = CommandType.StoredProcedure;
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr1));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr2));
                    Sqlcomm.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr3));

                    resp = Sqlcomm.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                // The exception message replaces any earlier reply, so nothing from a previous
                // call leaks into this result.
                resp = ex.Message;
            }
            finally
            {
                // The connection from this call is closed here, before the reply is returned.
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }
    }
}
