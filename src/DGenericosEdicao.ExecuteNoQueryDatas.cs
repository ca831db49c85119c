/*
 * Runs SQL Server stored procedures that change data and reports the outcome as text. Every method
 * follows the same path: it puts a connection from Conexao.SqlCon into the instance field Sqlconn
 * and builds a SqlCommand of type StoredProcedure named by the caller. It binds values read from
 * the properties of the DGenericosEdicao object passed in, not from this instance, under parameter
 * names the caller supplies. It then runs ExecuteNonQuery and stores "OK", a fixed error text or
 * the exception message in the field resp, which it returns. The methods differ only in which
 * ParamInt, ParamStr, ParamDt, ParamNullDt and ParamDec values they bind and in what order, and
 * the caller must fill those properties before calling.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace CamadaDados
{
    public partial class DGenericosEdicao
    {


        
        //Devolve Mensagem Erro na Conexão
        //Reservado para Cadastro ID(Int)+DT(Datatime) que recebe o id da tabela e a data)
        public string MetodoGenericoExecuteNoQueryDtIIII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4, string parametro5)
        
        {
            // Getting the connection, building the command and executing all sit inside one try,
            // so a failure at any of these steps ends up as text in resp instead of reaching the
            // caller as an exception.
            try
            {
                // Sqlconn is an instance field, not a local, so each call overwrites it, and the
                // finally block below checks this same field to decide whether to close.
                Sqlconn = Conexao.SqlCon();
                // The using disposes the command when the block ends, whether it completes or
                // throws; the connection itself is only closed, in finally, not disposed here.
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // procedure is used exactly as the caller passes it, with no check here, so an
                    // unknown procedure name comes back as the SqlException message in resp.
                    cmd.CommandText = procedure;

                    // With CommandType.StoredProcedure, SqlClient calls the procedure and passes
                    // the added parameters by name, so each parametroN string must be one of the
                    // procedure's parameter names.
                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // Together with the line above, ParamInt1 to ParamInt4 go to parametro1 to
                    // parametro4 in that order; each SQL type is inferred from the runtime type of
                    // the value, so the properties of Genericos must already hold the intended
                    // values.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    // ParamDt1 takes the fifth and last slot. Every slot is added unconditionally,
                    // so the caller always has to supply five names.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDt1));


                    // ExecuteNonQuery returns the number of affected rows, and with >= 1 a count
                    // of 1 or more gives "OK" while any smaller count gives the fixed error text;
                    // for example, an update touching 3 rows returns 3 and resp becomes "OK", but
                    // one matching no row returns 0 and resp gets the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Only the exception's Message reaches the caller, and its type and stack trace
                // are dropped, so callers can tell success from failure only by comparing the
                // returned string with "OK".
                resp = ex.Message;
            }
            finally
            {
                // This runs after success, after a zero count and after an exception alike; the
                // state check skips Close when the connection is not open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            // resp is an instance field as well, and the value returned is the one written by this
            // call in the try or the catch.
            return resp;
        }


        //Reservado para Cadastro ID(Int)+DT(Datatime)+ID(Int) que recebe id da tabela,data inicio, data final) 
        public string MetodoGenericoExecuteNoQueryDtDtIIII(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
            string parametro3, string parametro4, string parametro5, string parametro6)

        {
            // Same sequence as the method above, plus a sixth parameter that carries a second
            // date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure named here receives six parameters, so it must accept the six
                    // names passed as parametro1 to parametro6.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // With the line above, ParamInt1 to ParamInt4 fill parametro1 to parametro4;
                    // both dates follow them.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDt1));
                    // ParamDt2 is added after ParamDt1, so the fifth name receives the first date
                    // and the sixth the second; passing the two names in swapped order sends each
                    // date under the other name.
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt2));
                    

                    // Same rule as before: 1 or more affected rows gives "OK", 0 gives the error
                    // text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Connection, timeout and procedure errors all arrive here as plain message text.
                resp = ex.Message;
            }
            finally
            {
                // The close runs on every path, so the next call's SqlCon starts with this
                // connection closed if it was open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro S(String)+DT(Datetime) que recebe o nome e a data)
        //paramStr1+ ParamDt
        public string MetodoGenericoExecuteNoQueryDtS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2)
        {
            // Binds only one string and one date; connection handling, result text and closing are
            // the same as above.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The caller chooses the procedure, and this method only fixes how many
                    // parameters it sends: two.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamStr1));
                    // With the line above, ParamStr1 goes under parametro1 and ParamDt1 under
                    // parametro2; this variant sends no integer value.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamDt1));


                    // If the procedure inserts one row the count is 1 and resp is "OK"; if it
                    // affects none, resp gets the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // An exception thrown while binding or executing is reported the same way as a
                // server error, as its message.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection taken at the start of this call when it is still open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID(Int) +S(String)+DT(Datetime) que recebe o id da tabela, o nome e a data)
        //ParamInt+ ParamStr1+ ParamDt
        public string MetodoGenericoExecuteNoQueryDtIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3)
        {
            // Three parameters are bound here, in the order integer, string, date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The name in procedure is sent as is; parameter names are not checked against
                    // it on the client side.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // With the lines around it, ParamInt1, ParamStr1 and ParamDt1 pair with
                    // parametro1, parametro2 and parametro3 by position, so parametro2 must name
                    // the procedure's text parameter.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamDt1));


                    // A count of 1 or more gives "OK"; anything less gives the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The catch also covers failures in Conexao.SqlCon, since that call sits inside
                // the try.
                resp = ex.Message;
            }
            finally
            {
                // Runs whether the command succeeded or not.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID(Int) +ID(Int)+S(String)+DT(Datetime) que recebe o id da tabela, o id do medico, nome móvel e data)
        //ParamInt+ ParamInt2+ ParamStr1+ ParamDt
        public string MetodoGenericoExecuteNoQueryDtIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            // Four parameters: two integers, one string, one date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept the four names the caller passes as parametro1 to
                    // parametro4.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // ParamInt2 follows ParamInt1, so parametro1 and parametro2 both carry
                    // integers and must be given in that order.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    // ParamStr1 under parametro3 and ParamDt1 under parametro4 complete the list;
                    // the date is again last.
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDt1));


                    // As in the other methods, 0 affected rows is reported as an error, not as
                    // "OK".
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The message text replaces anything resp held from an earlier call on this
                // instance.
                resp = ex.Message;
            }
            finally
            {
                // The state check means a connection that was never opened is left alone.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID(Int) +S(String)+S(String)+DT(Datetime) que recebe o id da tabela, nome súpermercado, cidade e data)
        //ParamInt+ ParamStr1+ ParamStr2+ ParamDt
        public string MetodoGenericoExecuteNoQueryDtISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3, string parametro4)
        {
            // Four parameters: one integer, two strings, one date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The caller decides which procedure runs; this method only fixes the shape of
                    // the parameter list.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // ParamStr1 takes the second slot, right after ParamInt1.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    // ParamStr2 follows under parametro3, so the two text values keep their order:
                    // the first string goes to the second name and the second string to the third.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDt1));


                    // Example: a procedure that updates exactly one row returns 1, so the method
                    // returns "OK".
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Errors come back as message text, never as a thrown exception.
                resp = ex.Message;
            }
            finally
            {
                // Closing here also runs after an exception in the middle of parameter binding.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID(Int) +ID+S(String)+S(String)+DT(Datetime) que recebe o id da tabela + id telefone, + nome móvel + nome operadora + data)
        //ParamInt+ ParamInt2+ ParamStr1+ ParamStr2+ ParamDt
        //somente usado nos seguintes cadastros: celular medico, telefone Medico, telefone hospitais
        public string MetodoGenericoExecuteNoQueryDtIISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
                                                       string parametro4, string parametro5)
        {
            // Five parameters: two integers, two strings, one date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure named here receives five values per call.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // ParamInt2 in the second slot comes before either string.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    // With the line above, ParamStr1 and ParamStr2 fill parametro3 and parametro4,
                    // and ParamDt1 goes last under parametro5.
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDt1));


                    // Fewer than 1 affected row gives the fixed error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The caller gets only the message; it can compare it with "OK" to branch.
                resp = ex.Message;
            }
            finally
            {
                // The connection is closed here on every path when it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID(Int) +ID+ID+S(String)+S(String)+DT(Datetime) que recebe o id da tabela + id telefone + id de endereco + nome móvel + nome operadora + data)
        public string MetodoGenericoExecuteNoQueryDtIIISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
                                                        string parametro4, string parametro5, string parametro6)
        {
            // Six parameters: three integers, two strings, one date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept six parameters under the names given.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    // With the lines around it, ParamInt1 to ParamInt3 fill parametro1 to
                    // parametro3.
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    // ParamStr1 and ParamStr2 go to parametro4 and parametro5, and ParamDt1 closes
                    // the list as parametro6.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt1));


                    // "OK" only when at least one row is affected.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Any exception in the try ends here and becomes the return value.
                resp = ex.Message;
            }
            finally
            {
                // Runs after both the normal path and the catch.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID+ ID+ DT+D+ ID+ S+S (MedicoHorario: IDMedico, IDHorario, DiaHora, Inicio, ID_Time_Zone, DOW, recorrente)
        public string MetodoGenericoExecuteNoQueryDtIIISSSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
                                                        string parametro4, string parametro5, string parametro6, string parametro7, string parametro8)
        {
            // Eight parameters: three integers, four strings and one date, the longest run of
            // strings in this file.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure named here must accept all eight names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // ParamInt3 is the last integer, in the third slot; the strings follow it.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr3));
                    // With the lines above, ParamStr1 to ParamStr4 fill parametro4 to parametro7,
                    // and ParamDt1 is bound as parametro8.
                    cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDt1));


                    // A count of 1 or more gives "OK", otherwise the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The message replaces the previous value of resp.
                resp = ex.Message;
            }
            finally
            {
                // The close happens here regardless of the outcome.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro DT+DT+ID+ID+ S+S+S+DT+DT (Subscription: ID_Plan, ID_Patient,stripeSubscriptionID,status,stripeClientSecret DataHoraSubscri,Data Ativação,Data Desativação)

        public string MetodoGenericoExecuteNoQueryDtDtIISSS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
                                                            string parametro4, string parametro5, string parametro6, string parametro7)
        {
            // Seven parameters: two integers, three strings and two dates, with the dates last.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must take the seven names passed in.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // The strings start at the third slot: ParamStr1 to ParamStr3 go to parametro3
                    // to parametro5.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt1));
                    // With the line above, ParamDt1 and ParamDt2 fill parametro6 and parametro7 in
                    // that order.
                    cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt2));


                    // Example: 2 affected rows gives "OK"; 0 gives the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Errors are returned as text.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro DT+ ID+ S+S+DT +DT (Credit Card: CustomerID - PaymentMethodID - createddate - cardBrand - cardNumber - expMonth - expYear - cvc)
        public string MetodoGenericoExecuteNoQueryDtDtISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
                                                            string parametro4, string parametro5)
        {
            // Five parameters: one integer, two strings and two date values, the first of them
            // read from ParamNullDt1.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure receives five values under the caller's names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamStr1));
                    // ParamStr1 and ParamStr2 fill parametro2 and parametro3.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr2));
                    // The fourth slot reads ParamNullDt1 rather than ParamDt1. SqlClient does not
                    // send a SqlParameter whose value is null, as opposed to DBNull.Value, so if
                    // this property holds null the procedure's default applies, or the call fails
                    // when there is none.
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamNullDt1));
                    // ParamDt2 goes to the fifth and last slot; ParamDt1 is not used by this
                    // method.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDt2));

                    // The same "OK" and error text rule as the other methods.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Includes the server's error when a required parameter was not sent.
                resp = ex.Message;
            }
            finally
            {
                // Closing happens here.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro de medicos DT+ID + ID+ID+ID+ID+S+DT+DT (DataHoraCadastro - idMunicipio - idPais - tempo_consulta - tempo_antecipado_agendamento - tempo_limite_agendamento - Porcentagem_paciente_Novo-DataHoraStatusanterior-DataHoraStatusatual)
        public string MetodoGenericoExecuteNoQueryDtDtIIIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
                                                            string parametro4, string parametro5, string parametro6, string parametro7, string parametro8)
        {
            // Eight parameters: five integers, one string and two dates.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept eight names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    // This is the only method in this file that binds ParamInt5, here as
                    // parametro5, after ParamInt1 to ParamInt4.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamInt5));
                    // ParamStr1 comes after all five integers, under parametro6.
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt1));
                    // With the line above, ParamDt1 and ParamDt2 fill parametro7 and parametro8.
                    cmd.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDt2));

                    // A result of 1 or more rows gives "OK".
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The exception message is the return value.
                resp = ex.Message;
            }
            finally
            {
                // The connection is closed on every path.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro de medicos DT+ID + ID+ID+ID+ID+S+DT+DT (DataHoraCadastro - idMunicipio - idPais - tempo_consulta - tempo_antecipado_agendamento - tempo_limite_agendamento - Porcentagem_paciente_Novo-DataHoraStatusanterior-DataHoraStatusatual)
        public string MetodoGenericoExecuteNoQueryDtDtIIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2, string parametro3,
                                                            string parametro4, string parametro5, string parametro6, string parametro7)
        {
            // Seven parameters: four integers, one string and two dates; it matches the method
            // above without ParamInt5.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept seven names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // ParamInt1 to ParamInt4 fill parametro1 to parametro4.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    // ParamStr1 goes to the fifth slot, and the two dates follow as parametro6 and
                    // parametro7.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt2));


                    // Fewer than 1 affected row gives the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Returned as text, not thrown.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro de pacientes 
        public string MetodoGenericoExecuteNoQueryDtIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                        string parametro3, string parametro4, string parametro5)
        {
            // Five parameters: three integers, one string and one date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure receives five values.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure
                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // ParamInt3 ends the integers in the third slot.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    // With the line above, ParamStr1 goes to parametro4 and ParamDt1 to
                    // parametro5.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDt1));

                    // "OK" needs at least one affected row.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The message becomes the result.
                resp = ex.Message;
            }
            finally
            {
                // Runs on every path.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID + ID+ID+ID+S+DT+DT (MedicoEspecilidade: IDMedico, IDEspecialidade, tempo, RQE, Data Inicio, Data fim)
        public string MetodoGenericoExecuteNoQueryDtIIISD(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                            string parametro3, string parametro4, string parametro5, string parametro6)

        {
            // Six parameters: three integers, one string, one decimal from ParamDec1 and one date.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept six names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    // ParamStr1 follows the three integers under parametro4.
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    // ParamDec1 goes to the fifth slot, between the string and the date, and
                    // ParamDt1 is last under parametro6.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt1));

                    // Example: 1 affected row gives "OK".
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Errors are returned as their message.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID + ID+ID+S+DT+DT (MedicoPlanoSaude: IDMedico, IDConvenio,ClassificacaoPlano, DataInicio, DataFim)
        public string MetodoGenericoExecuteNoQueryDtIID(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                            string parametro3, string parametro4)

        {
            // Four parameters: two integers, one string and one decimal.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure receives four values.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // ParamStr1 takes the third slot.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamStr1));
                    // ParamDec1 is the last of four parameters; this method binds no date value.
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamDec1));

                    // 0 affected rows gives the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The exception message is returned.
                resp = ex.Message;
            }
            finally
            {
                // The close runs after either outcome.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Same as the method above with one more integer: ParamInt1 to ParamInt3, ParamStr1 and
        /// ParamDec1 fill parametro1 to parametro5, and no date is sent.
        /// </summary>
        public string MetodoGenericoExecuteNoQueryDtIIID(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                            string parametro3, string parametro4, string parametro5)

        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must take five names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    // ParamInt3 takes the third slot, pushing the string and the decimal to slots
                    // four and five.
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamDec1));

                    // "OK" for 1 or more affected rows.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Returned as message text.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro ID + ID+ID+ID+S+S+DT (MedicoCertificadoDigital: IDMedico, ID_CertificadoDigital_TipoArquivo, ID_ICPBRAZIL_ACCOUNTS, ID_ICPBRAZIL_GROUPS, Certificado, Data do abanco)
        public string MetodoGenericoExecuteNoQueryDtIIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                        string parametro3, string parametro4, string parametro5, string parametro6)

        {
            // Six parameters: four integers, one string and one date; it is also the one method
            // here that counts zero affected rows as success.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept six names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    // ParamInt1 to ParamInt4 fill parametro1 to parametro4.
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr1));
                    // With the line above, ParamStr1 goes to parametro5 and ParamDt1 to
                    // parametro6.
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt1));

                    // The test here is >= 0, unlike >= 1 elsewhere, so a run that affects no rows
                    // still returns "OK" and only a negative count such as -1, which
                    // ExecuteNonQuery returns when no row count is reported, gives the error text;
                    // for example, 0 and 2 both give "OK".
                    resp = cmd.ExecuteNonQuery() >= 0 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Exceptions still come back as their message.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para Cadastro DT+DT + ID+ID+ID+S+DT+DT+S (DtConsulta - DtHora - Idtipoconsulta - idHorarioMedicoConsulta) - IDPaciente  - Idmedico - tempEstimadoConsulta - Anamnese - DtHoraAgendamentoAlterado - DtHoraCancelamento - Motivo de Cancelamento

        public string MetodoGenericoExecuteNoQueryDtDtIIISSD(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                            string parametro3, string parametro4, string parametro5, string parametro6,
                                                            string parametro7, string parametro8)

        {
            // Eight parameters: three integers, two strings, one decimal and two dates.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept eight names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamStr1));
                    // ParamStr1 and ParamStr2 fill parametro4 and parametro5.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr2));
                    // ParamDec1 goes to the sixth slot, right before the dates.
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt1));
                    // With the line above, ParamDt1 and ParamDt2 fill parametro7 and parametro8.
                    cmd.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDt2));

                    // At least one affected row gives "OK".
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The message becomes the result.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }

        //Reservado para atualizar tabela historicoconsulta

        public string MetodoGenericoExecuteNoQueryDtDtIIIISS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                            string parametro3, string parametro4, string parametro5, string parametro6, string parametro7,
                                                            string parametro8)

        {
            // Eight parameters: four integers, two strings and two dates.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must take eight names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    // ParamInt1 to ParamInt4 fill the first four slots.
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr1));
                    // ParamStr1 and ParamStr2 go to parametro5 and parametro6.
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt1));
                    // With the line above, ParamDt1 and ParamDt2 are the last two, under
                    // parametro7 and parametro8.
                    cmd.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDt2));

                    // 0 affected rows gives the error text.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // Returned as message text.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }
        //Reservado para Cadastro de medicos DT + DT + ID+S+DT + ID + ID (DataHoraimagem - DataHoraProxposta - idMedico - imagemPerfil - DataHoraImagemTroca - ID_Usuario, ID_respaprovacao)
        public string MetodoGenericoExecuteNoQueryDtDtDtIIIIS(DGenericosEdicao Genericos, string procedure, string parametro1, string parametro2,
                                                                string parametro3, string parametro4, string parametro5, string parametro6,
                                                                    string parametro7, string parametro8)

        {
            // Eight parameters: four integers, one string and three dates.
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // The procedure must accept eight names.
                    cmd.CommandText = procedure;

                    cmd.CommandType = CommandType.StoredProcedure; //executando uma procedure

                    //Paramentos a serem passados para a procedure

                    cmd.Parameters.Add(new SqlParameter(parametro1, Genericos.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter(parametro2, Genericos.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter(parametro3, Genericos.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter(parametro4, Genericos.ParamInt4));
                    // ParamStr1 follows the four integers under parametro5.
                    cmd.Parameters.Add(new SqlParameter(parametro5, Genericos.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter(parametro6, Genericos.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter(parametro7, Genericos.ParamDt2));
                    // With the two lines above, ParamDt1 to ParamDt3 fill parametro6 to
                    // parametro8, and this is the only method in this file that reads ParamDt3.
                    cmd.Parameters.Add(new SqlParameter(parametro8, Genericos.ParamDt3));


                    // "OK" needs at least one affected row.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "Erro ao Executar o Comando Solicitado"; //condição em uma linha
                }

            }
            catch (Exception ex)
            {
                // The exception message is the result.
                resp = ex.Message;
            }
            finally
            {
                // Closes the connection if it is open, as the other methods do.
                if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close();
            }
            return resp;
        }
    }
}
