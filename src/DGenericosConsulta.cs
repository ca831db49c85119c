using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace CamadaDados
{
    /// <summary>
    /// Carries every input value for the stored procedure calls. Each method reads a fixed set of
    /// properties from the object it is given, not from this instance. Each method also replaces
    /// the Sqlconn field, so one instance should serve only one call at a time.
    /// </summary>
    public class DGenericosConsulta
    {
        /// <summary>
        /// Properties a caller never sets keep their defaults when sent: ints go as 0 and strings
        /// go as null.
        /// </summary>
        public int ParamInt1 { get; set; }
        public int ParamInt2 { get; set; }
        public int ParamInt3 { get; set; }
        public int ParamInt4 { get; set; }
        public int ParamInt5 { get; set; }
        public int ParamInt6 { get; set; }
        public decimal ParamDec1 { get; set; }
        public decimal ParamDec2 { get; set; }
        public decimal ParamDec3 { get; set; }
        /// <summary>
        /// A null string given to a SqlParameter is not sent as SQL NULL. ADO.NET treats the
        /// parameter as not supplied, so a procedure with no default for it fails, and the Buscar
        /// methods then return null.
        /// </summary>
        public string ParamStr1 { get; set; }
        public string ParamStr2 { get; set; }
        public string ParamStr3 { get; set; }
        public string ParamStr4 { get; set; }
        public string ParamStr5 { get; set; }
        public string ParamStr6 { get; set; }
        public string ParamStr7 { get; set; }
        /// <summary>
        /// Unset dates stay at DateTime.MinValue, year 1. That is outside the SQL Server datetime
        /// range, which starts in 1753, so sending an unset date raises an exception.
        /// </summary>
        public DateTime ParamDt1 { get; set; }
        public DateTime ParamDt2 { get; set; }
        /// <summary>
        /// Each method overwrites this field with a new connection from Conexao.SqlCon(), so a
        /// value from an earlier call is never reused.
        /// </summary>
        private SqlConnection Sqlconn = new SqlConnection();
        /// <summary>
        /// Set by AbrirImg and by the ExecuteNoQuery methods. It keeps its last value between
        /// calls, so after a failure it can still hold an old exception message.
        /// </summary>
        private string resp = "";

        public DGenericosConsulta() { }
        /// <summary>
        /// Fills every input at once. The argument order matches the property order: six ints,
        /// three decimals, seven strings, then two dates.
        /// </summary>
        public DGenericosConsulta(int paramInt1, int paramInt2, int paramInt3, int paramInt4, int paramInt5, int paramInt6,
            decimal paramDec1, decimal paramDec2, decimal paramDec3, string paramStr1, string paramStr2, string paramStr3,
            string paramStr4, string paramStr5, string paramStr6, string paramStr7, DateTime paramDt1, DateTime paramDt2)
        {
            ParamInt1 = paramInt1;
            ParamInt2 = paramInt2;
            ParamInt3 = paramInt3;
            ParamInt4 = paramInt4;
            ParamInt5 = paramInt5;
            ParamInt6 = paramInt6;
            ParamDec1 = paramDec1;
            ParamDec2 = paramDec2;
            ParamDec3 = paramDec3;
            ParamStr1 = paramStr1;
            ParamStr2 = paramStr2;
            ParamStr3 = paramStr3;
            ParamStr4 = paramStr4;
            ParamStr5 = paramStr5;
            ParamStr6 = paramStr6;
            ParamStr7 = paramStr7;
            ParamDt1 = paramDt1;
            ParamDt2 = paramDt2;
        }

        /// <summary>
        /// Reads one binary value through the procedure, keyed by ParamInt1. If it is a byte array,
        /// it is written to the temp folder under the name in ParamStr1 and opened with the program
        /// Windows associates with that file type. The return value is always an empty string; an
        /// error message is kept only in resp.
        /// </summary>
        public string AbrirImg(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                // The procedure gets only the ParamInt1 value. ParamStr1 is used only here on the
                // client side, as the file name.
                cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamInt1));
                // The "as" cast yields null for DBNull, for no row and for any non-binary column,
                // so none of these cases writes a file or raises an error.
                var img = cmd.ExecuteScalar() as byte[];
                if (img != null)
                {
                    string NomeAquirvo = System.IO.Path.GetFileName(Genericos.ParamStr1);
                    string Caminho = System.IO.Path.GetTempPath();
                    // A plain concatenation, not Path.Combine. GetTempPath already ends with a
                    // separator, so "foto.jpg" becomes "<temp>\foto.jpg". Only the last part of the
                    // name is kept, so any folders in it are dropped.
                    Caminho = Caminho + NomeAquirvo;
                    // WriteAllBytes replaces any existing file with the same name, so opening the
                    // same record twice reuses one file.
                    System.IO.File.WriteAllBytes(Caminho, img);
                    // The file extension in ParamStr1 decides which program opens the file. A name
                    // with no registered association makes Process.Start throw, and the message
                    // goes to resp.
                    System.Diagnostics.Process.Start(Caminho);
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally
            {
                // Fill opens a closed connection itself and closes it again. A connection that was
                // already open stays open, so this check closes it in that case and skips the call
                // when it is already closed.
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }

            return "";
        }

        #region MetodoGenericoBuscar

        /// <summary>
        /// Runs the procedure with one int, ParamInt1, and returns its first result set. The table
        /// is empty when no rows match. The method returns null on any exception, whether from the
        /// connection, a wrong procedure or parameter name, or a type conversion. Callers must
        /// therefore test for null before reading rows.
        /// </summary>
        public DataTable MetodoGenericoBuscarI(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            // The table name is fixed and does not follow the procedure's result set name.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                // SqlParameter infers the SQL type from the runtime type of the value: int becomes
                // Int, string becomes NVarChar and DateTime becomes DateTime. Parameters of a
                // stored procedure are matched by name, so the name passed in must match the name
                // declared in the procedure.
                cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamInt1));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                // Fill loads only the first result set. Further SELECTs in the procedure are run
                // but discarded.
                sda.Fill(dt);
            }
            catch (Exception)
            {
                // A null here is the only signal of failure, because the exception itself is
                // dropped.
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// The same as MetodoGenericoBuscarI, with ParamInt1 and ParamInt2 sent under the two given
        /// names. It returns null on any exception.
        /// </summary>
        public DataTable MetodoGenericoBuscarII(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Sends ParamInt1, ParamInt2 and ParamInt3 as ints. It returns the first result set, or
        /// null on failure.
        /// </summary>
        public DataTable MetodoGenericoBuscarIII(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Sends ParamInt1 as an int and ParamStr1 as a string. A null ParamStr1 counts as a
        /// missing parameter, as described at the property.
        /// </summary>
        public DataTable MetodoGenericoBuscarIS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Sends one int and two strings: ParamInt1, ParamStr1 and ParamStr2. It returns null on
        /// any failure.
        /// </summary>
        public DataTable MetodoGenericoBuscarISS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Sends two ints and one string: ParamInt1, ParamInt2 and ParamStr1.
        /// </summary>
        public DataTable MetodoGenericoBuscarIIS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Sends two ints and two strings: ParamInt1, ParamInt2, ParamStr1 and ParamStr2, in that
        /// pairing with parametro1 to parametro4.
        /// </summary>
        public DataTable MetodoGenericoBuscarIISS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Sends only ParamStr1. It returns the first result set, or null on failure.
        /// </summary>
        public DataTable MetodoGenericoBuscarS(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamStr1));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Sends ParamStr1 and ParamStr2 under the two given names.
        /// </summary>
        public DataTable MetodoGenericoBuscarSS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações somente com DateTime, onde são chamados e enviados DateTime para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado e variaveis com os valores DateTime deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo 1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo 2:</param>
        public DataTable MetodoGenericoBuscarDD(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // Both dates must be set. With one left at DateTime.MinValue the call throws, and the
            // method returns null.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                // A DateTime is sent with its full time part. For example, 31/01 at 00:00 as an
                // upper bound leaves out rows from later that day unless the procedure trims the
                // time.
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com uma variavel DateTime e uma Int, onde são enviados DateTime e Int para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime,
        /// e a variavel Int1 com o valor Int deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo Int:</param>
        public DataTable MetodoGenericoBuscarDtI(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // ParamDt1 is paired with the first name and ParamInt1 with the second. The names must
            // follow that order.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt1));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e uma Int, onde são enviados DateTime e Int para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, as variaveis DT1, DT2 com o valor DateTime 
        /// e a variavel Int1 com o valor Int deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo Int:</param>
        public DataTable MetodoGenericoBuscarDtDtI(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            // Dates go first, then the int: ParamDt1, ParamDt2 and ParamInt1.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt1));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e duas Int, onde são enviados DateTime e Int para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime, DT2 com o valor DateTime
        /// e as variaveis Int1, Int2 com o valor Int deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo Int:</param>
        /// <param name="parametro4">- Insira o nome do parametro restritivo Int2:</param>
        public DataTable MetodoGenericoBuscarDtDtII(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4)
        {
            // Dates first, then ints: ParamDt1, ParamDt2, ParamInt1 and ParamInt2.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt2));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e três Int, onde são enviados DateTime e Int para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime, DT2 com o valor DateTime
        /// e as variaveis Int1, Int2, Int3 com o valor Int deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo Int:</param>
        /// <param name="parametro4">- Insira o nome do parametro restritivo Int2:</param>
        /// <param name="parametro5">- Insira o nome do parametro restritivo Int3:</param>
        public DataTable MetodoGenericoBuscarDtDtIII(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4, string parametro5)
        {
            // Dates first, then ParamInt1 to ParamInt3. It returns null on any failure, including
            // an unset date.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt1));
                cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt2));
                cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt3));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e uma String, onde são enviados DateTime e String para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime, DT2 com o valor DateTime
        /// e a variavel Str1 com o valor String deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo String:</param>
        public DataTable MetodoGenericoBuscarDtDtS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3)
        {
            // Dates first, then ParamStr1. Either a null string or an unset date gives a null
            // table.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e duas Strings, onde são enviados DateTime e String para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime, DT2 com o valor DateTime
        /// e as variaveis Str1, Str2 com o valor String deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo String:</param>
        /// <param name="parametro4">- Insira o nome do parametro restritivo String2:</param>
        public DataTable MetodoGenericoBuscarDtDtSS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4)
        {
            // Dates first, then ParamStr1 and ParamStr2.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e quatro Strings, onde são enviados Datetimes e Strings para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime, DT2 com o valor DateTime
        /// e as variaveis Str1, Str2, Str3, Str4 com o valor String deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo String:</param>
        /// <param name="parametro4">- Insira o nome do parametro restritivo String2:</param>
        /// <param name="parametro5">- Insira o nome do parametro restritivo String3:</param>
        /// <param name="parametro6">- Insira o nome do parametro restritivo String4:</param>
        public DataTable MetodoGenericoBuscarDtDtSSSS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4, string parametro5, string parametro6)
        {
            // Dates first, then ParamStr1 to ParamStr4 paired with parametro3 to parametro6.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr4));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e cinco Strings, onde são enviados Datetimes e Strings para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime, DT2 com o valor DateTime
        /// e as variaveis Str1, Str2, Str3, Str4, Str5 com o valor String deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo String:</param>
        /// <param name="parametro4">- Insira o nome do parametro restritivo String2:</param>
        /// <param name="parametro5">- Insira o nome do parametro restritivo String3:</param>
        /// <param name="parametro6">- Insira o nome do parametro restritivo String4:</param>
        /// <param name="parametro7">- Insira o nome do parametro restritivo String5:</param>
        public DataTable MetodoGenericoBuscarDtDtSSSSS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4, string parametro5, string parametro6, string parametro7)
        {
            // Dates first, then ParamStr1 to ParamStr5 paired with parametro3 to parametro7.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr4));
                cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr5));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Realiza ligações com duas variaveis DateTime e seis Strings, onde são enviados Datetimes e Strings para a procedure desejada;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel DT1 com o valor DateTime, DT2 com o valor DateTime
        /// e as variaveis Str1, Str2, Str3, Str4, Str5, Str6 com o valor String deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo DateTime1:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo DateTime2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo String:</param>
        /// <param name="parametro4">- Insira o nome do parametro restritivo String2:</param>
        /// <param name="parametro5">- Insira o nome do parametro restritivo String3:</param>
        /// <param name="parametro6">- Insira o nome do parametro restritivo String4:</param>
        /// <param name="parametro7">- Insira o nome do parametro restritivo String5:</param>
        /// <param name="parametro8">- Insira o nome do parametro restritivo String6:</param>
        public DataTable MetodoGenericoBuscarDtDtSSSSSS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4, string parametro5, string parametro6, string parametro7, string parametro8)
        {
            // Dates first, then ParamStr1 to ParamStr6 paired with parametro3 to parametro8.
            // ParamStr7 is not sent by any method here.
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamDt1));
                cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt2));
                cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr4));
                cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr5));
                cmd.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamStr6));
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }
        #endregion

        #region MetodoGenericoMostrar

        /// <summary>
        /// Runs a procedure that takes no parameters. It returns its first result set, or null on
        /// any failure.
        /// </summary>
        public DataTable MetodoGenericoMostrar(string procedure)
        {
            DataTable dt = new DataTable("tabela");
            try
            {
                Sqlconn = Conexao.SqlCon();
                var cmd = new SqlCommand();
                cmd.Connection = Sqlconn;
                cmd.CommandText = procedure;
                cmd.CommandType = CommandType.StoredProcedure;
                SqlDataAdapter sda = new SqlDataAdapter(cmd);
                sda.Fill(dt);
            }
            catch (Exception)
            {
                dt = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open)
                    Sqlconn.Close();
            }
            return dt;
        }

        #endregion

        #region MetodoGenericoExecuteNoQuery

        /// <summary>
        /// Envia Requisições de uma variavel Int, onde a procedure executa ou não uma tarefa e indica se foi bem sucedida ou não
        /// Para os métodos que alteram alguma informação
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 com o valor Int deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro">- Insira o nome do parametro restritivo Int:</param>
        public string MetodoGenericoExecuteNoQueryI(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            // ExecuteNonQuery, unlike Fill, needs an already open connection, so this path relies
            // on Conexao.SqlCon() returning one open. If it does not, the exception message is
            // returned.
            try
            {
                Sqlconn = Conexao.SqlCon();
                // Only the command is disposed here. The connection is closed in finally.
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamInt1));
                    // The count is rows touched by INSERT, UPDATE or DELETE, and it is -1 when the
                    // procedure sets NOCOUNT ON. In that case a successful call still returns the
                    // error text, so the procedure must report at least one affected row for "OK".
                    // Callers compare against the exact string "OK".
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
                }
            }
            catch (Exception ex)
            {
                // On failure the database or client message is returned in place of "OK", so any
                // text other than "OK" means failure.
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
        /// Envia Requisições de duas variaveis Int e Str, onde a procedure executa ou não uma tarefa 
        /// e indica se foi bem sucedida ou não. 
        /// Para os métodos que alteram alguma informação
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 com o valor Int, Str com o valor String deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo Int:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo String:</param>
        public string MetodoGenericoExecuteNoQueryIS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // Sends ParamInt1 and ParamStr1. It returns "OK" only when one or more rows are
            // affected.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Envia Requisições de duas variaveis Int, onde a procedure executa ou não uma tarefa 
        /// e indica se foi bem sucedida ou não. 
        /// Para os métodos que alteram alguma informação
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, as variaveis Int1, Int2 com o valor Int, deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo Int:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo Int2:</param>
        public string MetodoGenericoExecuteNoQueryII(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // Sends ParamInt1 and ParamInt2, with the same "OK" rule as
            // MetodoGenericoExecuteNoQueryI.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        /// Envia Requisições de três variaveis Int, onde a procedure executa ou não uma tarefa 
        /// e indica se foi bem sucedida ou não. 
        /// Para os métodos que alteram alguma informação
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, as variaveis Int1, Int2, Int3 com o valor Int, deste método</param>
        /// <param name="procedure">- Insira o nome da procedure desejada:</param>
        /// <param name="parametro1">- Insira o nome do parametro restritivo Int:</param>
        /// <param name="parametro2">- Insira o nome do parametro restritivo Int2:</param>
        /// <param name="parametro3">- Insira o nome do parametro restritivo Int3:</param>
        public string MetodoGenericoExecuteNoQueryIII(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2,
            string parametro3)
        {
            // Sends ParamInt1, ParamInt2 and ParamInt3, with the same "OK" rule.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado";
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
        #endregion

        #region MetodoGenericoExecuteScalar

        #region Recupera Strings SemParametros
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma String sem paramêtros;
        /// </summary>
        /// <param name="procedure">- Deve Receber o nome da procedure desejada:</param>
        /// <returns>Retorna um dado tipo string;</returns>
        public string MetodoGenericoExecuteScalarSTR(DGenericosConsulta Genericos, string procedure)
        {
            // The Genericos argument is not read, because no parameters are sent.
            string Resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // A procedure that returns no row gives null, and null passes the string cast,
                    // so this method can return null as well as "". A DBNull or non-string value
                    // throws here and is turned into "".
                    Resp = (string)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = "";
            }
            finally
            {
                // Closing is left to Conexao.Fecha_Sqlcon, unlike the Buscar and ExecuteNoQuery
                // methods.
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera DateTime SemParametros
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma DateTime sem paramêtros;
        /// </summary>
        /// <param name="procedure">- Deve Receber o nome da procedure desejada:</param>
        /// <returns>Retorna um dado tipo DateTime;</returns>
        public DateTime MetodoGenericoExecuteScalarDAT(DGenericosConsulta Genericos, string procedure)
        {
            // The fallback is the client clock at call time. A failed call therefore looks like a
            // valid current date, and the two cannot be told apart.
            DateTime Resp = DateTime.Now;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // Unboxing requires an exact DateTime. Null, DBNull or any other type throws,
                    // so the method returns the current time instead.
                    Resp = (DateTime)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = DateTime.Now;
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera Int SemParametros
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma Int sem paramêtros;
        /// </summary>
        /// <param name="procedure">- Deve Receber o nome da procedure desejada:</param>
        /// <returns>Retorna um dado tipo int;</returns>
        public int MetodoGenericoExecuteScalarINT(DGenericosConsulta Genericos, string procedure)
        {
            // A 0 result is ambiguous: it may be a real 0 or any failure.
            int Resp = 0;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The unboxing cast accepts only a SQL int. A bigint, a decimal such as the
                    // result of COUNT_BIG or SUM over ints, or a NULL throws, and the method
                    // returns 0. For example, a SUM over ints that returns 5 as a long yields 0
                    // here.
                    Resp = (int)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = 0;
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera Int Int
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma Int e precisam de 1 paramêtro Int;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 receberá o valor de Int deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro">Deve Receber o nome do parametro repassado:</param>
        /// <returns>Retorna um dado tipo int;</returns>
        public int MetodoGenericoExecuteScalarIretI(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            // Sends ParamInt1 and returns the int in the first column of the first row. Any
            // failure, including an exact-type mismatch, yields 0.
            int Resp = 0;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamInt1));
                    Resp = (int)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = 0;
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera String Int
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma String e enviam uma Int como paramêtro;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 receberá o valor de Int deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro">Deve Receber o nome do parametro repassado:</param>
        /// <returns>Retorna um dado tipo string</returns>
        public string MetodoGenericoExecuteScalarIretS(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            // Unlike the other string scalar methods, this one returns the full exception text,
            // with its stack trace, on failure. Callers cannot tell an error from a real value by
            // checking for "".
            string Resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamInt1));
                    // No row gives null, while a NULL in the row throws and ends up as exception
                    // text.
                    Resp = (string)cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                Resp = ex.ToString();
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera DateTime Int
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma DateTime e enviam uma Int como paramêtro;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 receberá o valor de Int deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro">Deve Receber o nome do parametro repassado:</param>
        /// <returns>Retorna um dado tipo Datetime</returns>
        public DateTime MetodoGenericoExecuteScalarIretDt(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            // The catch block is empty, so on failure the value captured at the start, the current
            // time, is returned.
            DateTime Resp = DateTime.Now;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamInt1));
                    Resp = (DateTime)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera String Int Int
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma String e enviam duas Int como paramêtros;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, as variaveis Int1 e Int2 receberão os valores de ParamInt1 e ParamInt2 deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro1">Deve Receber o nome do parametro repassado:</param>
        /// <param name="parametro2">Deve Receber o nome do parametro repassado2:</param>
        /// <returns>Retorna um dado tipo string</returns>
        public string MetodoGenericoExecuteScalarIIretS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // Sends ParamInt1 and ParamInt2. As in MetodoGenericoExecuteScalarIretS, a failure
            // returns the exception text rather than "".
            string Resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    Resp = (string)cmd.ExecuteScalar();
                }
            }
            catch (Exception ex)
            {
                Resp = ex.ToString();
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera Int RetornaString
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma Int e enviam uma String como paramêtro;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Str1 receberá o valor da String deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro">Deve Receber o nome do parametro repassado:</param>
        /// <returns>Retorna um dado tipo int;</returns>
        public int MetodoGenericoExecuteScalarSretI(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            // Sends ParamStr1 and returns an int. 0 stands for both a real 0 and any failure.
            int Resp = 0;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamStr1));
                    Resp = (int)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = 0;
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera String RetornaString
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma String e enviam uma String como paramêtro;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Str1 receberá o valor da String deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro">Deve Receber o nome do parametro repassado:</param>
        /// <returns>Retorna um dado tipo string;</returns>
        public string MetodoGenericoExecuteScalarSretS(DGenericosConsulta Genericos, string procedure, string parametro)
        {
            // Sends ParamStr1. Failure gives "", and no row gives null.
            string Resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro, Genericos.ParamStr1));
                    Resp = (string)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = "";
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera Int Int RetornaString
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma Int e enviam uma Int e uma String como paramêtros;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 receberá o valor de Int, e a variavel Str1 com o valor String deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro1">Deve Receber o nome do parametro repassado:</param>
        /// <param name="parametro2">Deve Receber o nome do parametro repassado2:</param>
        /// <returns>Retorna um dado tipo int;</returns>
        public int MetodoGenericoExecuteScalarISretI(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // Sends ParamInt1 and ParamStr1 and expects a SQL int. Failure gives 0.
            int Resp = 0;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Resp = (int)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = 0;
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera String Int RetornaString
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma String e enviam uma Int e uma String como paramêtros;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 receberá o valor da Int e a variavel Str1 receberá o valor da String deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro1">Deve Receber o nome do parametro repassado:</param>
        /// <param name="parametro2">Deve Receber o nome do parametro repassado2:</param>
        /// <returns>Retorna um dado tipo string;</returns>
        public string MetodoGenericoExecuteScalarISretS(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // Sends ParamInt1 and ParamStr1. Failure gives "", and no row gives null.
            string Resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    Resp = (string)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = "";
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera Bool Int RetornaString
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma Booleana e enviam uma Int e uma String como paramêtros;
        /// O retorno da Query é uma Int: zero resulta em False e qualquer outro valor em True
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Int1 receberá o valor da Int e a variavel Str1 receberá o valor da String deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro1">Deve Receber o nome do parametro repassado:</param>
        /// <param name="parametro2">Deve Receber o nome do parametro repassado2:</param>
        /// <returns>Retorna um dado tipo Booleano;</returns>
        public bool MetodoGenericoExecuteScalarISretBool(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // False covers three cases: a result of 0, no row or NULL, and any exception. Only a
            // non-zero SQL int gives true; for example, 1 or -1 gives true, while a bit column
            // throws on the int cast and gives false.
            bool Resp = false;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    int R1 = (int)cmd.ExecuteScalar();
                    if (R1 == 0)
                        Resp = false;
                    else
                        Resp = true;
                }
            }
            catch (Exception)
            {
                Resp = false;
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #region Recupera Int String RetornaInt
        /// <summary>
        /// Enviar Requisições de consulta que recuperam uma Int e enviam uma String e outra String como paramêtros;
        /// </summary>
        /// <param name="Genericos">Objeto inicializado, a variavel Str1 e Str2 receberão os valores de ParamStr1 e ParamStr2 deste método</param>
        /// <param name="procedure">Deve Receber o nome da procedure desejada:</param>
        /// <param name="parametro1">Deve Receber o nome do parametro repassado:</param>
        /// <param name="parametro2">Deve Receber o nome do parametro repassado2:</param>
        public int MetodoGenericoExecuteScalarSSretI(DGenericosConsulta Genericos, string procedure, string parametro1, string parametro2)
        {
            // Sends ParamStr1 and ParamStr2 and expects a SQL int. Every failure gives 0.
            int Resp = 0;
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (var cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr2));
                    Resp = (int)cmd.ExecuteScalar();
                }
            }
            catch (Exception)
            {
                Resp = 0;
            }
            finally
            {
                Conexao.Fecha_Sqlcon(Sqlconn);
            }
            return Resp;
        }
        #endregion

        #endregion
    }
}
