/*
 * Writes records to SQL Server through stored procedures, one call per method, for material
 * request items, vehicles, devices, lines, attributes, uploaded files and computers. Every method
 * follows the same path. It reads values from the generic slots of a DGenericosEdicao (ParamInt,
 * ParamStr, ParamDec, ParamDt, ParamByte) and gets a connection from Conexao.SqlCon into the
 * shared Sqlconn member. It then binds each slot to a named procedure parameter, runs
 * ExecuteNonQuery and closes the connection in finally. Failures come back as strings, not
 * exceptions: "OK" when exactly one row is reported, a fixed message otherwise, or the exception
 * text. Sqlconn is instance state, so one call on an instance should finish before another starts
 * on it.
 */
using System;
using System.Data.SqlClient;

namespace CamadaDados
{
    public partial class DGenericosEdicao
    {
        /// <summary>
        /// Runs the procedure the caller names, so one parameter set can go to whichever procedure
        /// the caller picks. ParamInt1..3 feed codMaterial, idTipoMaterial and idGrupo.
        /// ParamStr1..2 feed descricao and unidade, and ParamDec1 feeds peso. It is the only method
        /// here that sends ActionUser and ActionDate.
        /// </summary>
        public string SalvarMaterial(DGenericosEdicao gEdicao, string procedure)
        {
            try
            {
                // The connection stored in Sqlconn must already be open, because nothing here
                // calls Open. On a closed connection ExecuteNonQuery throws
                // InvalidOperationException, and that message becomes the result.
                Sqlconn = Conexao.SqlCon();
                // The using block disposes only the command; the connection is closed separately
                // in finally.
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = procedure;
                    // With StoredProcedure, CommandText is read as a procedure name and parameters
                    // are passed by name. Each name below must match a parameter the procedure
                    // declares, while the order of the Add calls does not matter.
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    // A slot left null is sent as an unsupplied parameter rather than SQL NULL.
                    // The procedure then uses its default or fails, and that failure's text comes
                    // back as the result.
                    cmd.Parameters.Add(new SqlParameter("codMaterial", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idTipoMaterial", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idGrupo", gEdicao.ParamInt3));

                    cmd.Parameters.Add(new SqlParameter("descricao", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("unidade", gEdicao.ParamStr2));

                    cmd.Parameters.Add(new SqlParameter("peso", gEdicao.ParamDec1));

                    // These values are read from gEdicao, not from the instance this method runs
                    // on; the two can be different objects.
                    cmd.Parameters.Add(new SqlParameter("actionUser", gEdicao.ActionUser));
                    cmd.Parameters.Add(new SqlParameter("actionDate", gEdicao.ActionDate));

                    // ExecuteNonQuery returns the affected row count, so only exactly 1 means
                    // success. A procedure touching 0 or 2 rows, or running with SET NOCOUNT ON
                    // (which yields -1), returns the error text even if its work was done. Callers
                    // can recognise success only by comparing with "OK".
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação";
                }
            }
            catch (Exception error)
            {
                // Any exception, whether from SqlCon, the command or the server, is turned into
                // its message and returned instead of rethrown. The caller therefore gets it
                // through the same string as success.
                resp = error.Message;
            }
            finally
            {
                // This runs after success and after a caught exception alike, so an open
                // connection is closed either way. A connection in any other state is left as it
                // is.
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            // resp is not declared in this method, so the result also stays in that class member
            // after the call returns.
            return resp;
        }

        /// <summary>
        /// Sends one request item to spPOP_Materiais_ItensSolicitacaoSalvar. ParamInt1..3 are
        /// idSolicitacao, idMaterial and idSituacao, and ParamDec1..3 are qtdSolicitada,
        /// qtdAtendida and qtdSaldo. ParamStr1 is url. AtualizarListaMateriais reads the same
        /// layout, so one filled object can be passed to either.
        /// </summary>
        public string SalvarListaMateriais(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Materiais_ItensSolicitacaoSalvar";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idSituacao", gEdicao.ParamInt3));
                    
                    cmd.Parameters.Add(new SqlParameter("qtdSolicitada", gEdicao.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("qtdAtendida", gEdicao.ParamDec2));
                    cmd.Parameters.Add(new SqlParameter("qtdSaldo", gEdicao.ParamDec3));

                    cmd.Parameters.Add(new SqlParameter("url", gEdicao.ParamStr1));
                    // A count other than 1 gives "A solicitação não foi inserida"; the update
                    // method further down returns different text for that case.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }
        /// <summary>
        /// Sends an analysed item to spPOP_Materiais_ItensSolicitacaoAnalisar with five decimals in
        /// this order: qtdSolicitada, qtdAprovada, qtdPreAprovada, qtdAtendida, qtdSaldo. An object
        /// filled for SalvarListaMateriais would therefore send its qtdAtendida (ParamDec2) as
        /// qtdAprovada and its qtdSaldo (ParamDec3) as qtdPreAprovada here.
        /// </summary>
        public string SalvarListaMateriaisAnalisados(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Materiais_ItensSolicitacaoAnalisar";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idSituacao", gEdicao.ParamInt3));

                    cmd.Parameters.Add(new SqlParameter("qtdSolicitada", gEdicao.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("qtdAprovada", gEdicao.ParamDec2));
                    cmd.Parameters.Add(new SqlParameter("qtdPreAprovada", gEdicao.ParamDec3));
                    cmd.Parameters.Add(new SqlParameter("qtdAtendida", gEdicao.ParamDec4));
                    cmd.Parameters.Add(new SqlParameter("qtdSaldo", gEdicao.ParamDec5));

                    cmd.Parameters.Add(new SqlParameter("url", gEdicao.ParamStr1));
                    // ParamStr2 feeds localCompra, a parameter that none of the other item methods
                    // send.
                    cmd.Parameters.Add(new SqlParameter("localCompra", gEdicao.ParamStr2));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }

        /// <summary>
        /// Updates an item through spPOP_Materiais_ItensSolicitacaoAtualizarAnalisados_TEMP with
        /// the three ids, qtdAprovada from ParamDec1 and observacao from ParamStr1. In the save and
        /// analyse methods, ParamDec1 holds qtdSolicitada and ParamStr1 holds url instead, so the
        /// object must be refilled before this call.
        /// </summary>
        public string AtualizarListaMateriaisAnalisados(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Materiais_ItensSolicitacaoAtualizarAnalisados_TEMP";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idSituacao", gEdicao.ParamInt3));

                    cmd.Parameters.Add(new SqlParameter("qtdAprovada", gEdicao.ParamDec1));

                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr1));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }

        /// <summary>
        /// Uses the same ids and the same ParamDec1 and ParamStr1 mapping as
        /// AtualizarListaMateriaisAnalisados, but sends them to the Almox_TEMP procedure. It also
        /// sends qtdAtendida from ParamDec2 and qtdSaldo from ParamDec3.
        /// </summary>
        public string AtualizarListaMateriaisAnalisadosAlmox(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Materiais_ItensSolicitacaoAtualizarAnalisadosAlmox_TEMP";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idSituacao", gEdicao.ParamInt3));

                    cmd.Parameters.Add(new SqlParameter("qtdAprovada", gEdicao.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("qtdAtendida", gEdicao.ParamDec2));
                    cmd.Parameters.Add(new SqlParameter("qtdSaldo", gEdicao.ParamDec3));

                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr1));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }
        /// <summary>
        /// Updates an item through spPOP_Materiais_ItensSolicitacaoAtualizar with exactly the slot
        /// layout of SalvarListaMateriais. Only the procedure and the failure text differ.
        /// </summary>
        public string AtualizarListaMateriais(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Materiais_ItensSolicitacaoAtualizar";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idSituacao", gEdicao.ParamInt3));
                    
                    cmd.Parameters.Add(new SqlParameter("qtdSolicitada", gEdicao.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("qtdAtendida", gEdicao.ParamDec2));
                    cmd.Parameters.Add(new SqlParameter("qtdSaldo", gEdicao.ParamDec3));

                    cmd.Parameters.Add(new SqlParameter("url", gEdicao.ParamStr1));
                    // The failure text here says "atualizada" rather than "inserida", so callers
                    // that match on message text instead of "OK" see two different strings.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi atualizada";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }
        /// <summary>
        /// Sends a purchase item to spPOP_Materiais_ComprasItemSalvar. The string slots are shifted
        /// compared with the other item methods: ParamStr1 is unidade and ParamStr2 is url. Only
        /// one decimal, qtdSolicitada from ParamDec1, is sent.
        /// </summary>
        public string SalvarListaMateriaisCompras(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spPOP_Materiais_ComprasItemSalvar";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idMaterial", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idSituacao", gEdicao.ParamInt3));

                    cmd.Parameters.Add(new SqlParameter("unidade", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("url", gEdicao.ParamStr2));

                    
                    cmd.Parameters.Add(new SqlParameter("qtdSolicitada", gEdicao.ParamDec1));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "A solicitação não foi inserida";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }

        /// <summary>
        /// Adds an attribute through spINF_Atributos_Incluir, passing idAtributo from ParamInt1,
        /// idEquipamento from ParamInt2 and nomeAtributo from ParamStr1.
        /// </summary>
        public string InserirAtributo(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spINF_Atributos_Incluir";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idAtributo", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idEquipamento", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("nomeAtributo", gEdicao.ParamStr1));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Runs the procedure named in gEdicao.Procedure rather than a fixed one, with 13 strings,
        /// two decimals and one integer. The slots do not follow parameter order. lotacao comes
        /// from ParamInt1, wedged between the decimals, and placa, chassis, renavam and tipo use
        /// ParamStr10..13 after the first nine strings.
        /// </summary>
        public string SalvarVeiculo(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    // If Procedure is null or empty the command cannot run, and the resulting
                    // exception message is returned.
                    cmd.CommandText = gEdicao.Procedure;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("categoria", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("tracao", gEdicao.ParamStr4));
                    // anofab and anomod are sent as strings from ParamStr5 and ParamStr6, so any
                    // conversion to numbers is left to the procedure.
                    cmd.Parameters.Add(new SqlParameter("anofab", gEdicao.ParamStr5));
                    cmd.Parameters.Add(new SqlParameter("anomod", gEdicao.ParamStr6));
                    cmd.Parameters.Add(new SqlParameter("cor", gEdicao.ParamStr7));
                    cmd.Parameters.Add(new SqlParameter("cabine", gEdicao.ParamStr8));
                    cmd.Parameters.Add(new SqlParameter("equipamento", gEdicao.ParamStr9));
                    cmd.Parameters.Add(new SqlParameter("cap_carga", gEdicao.ParamDec1));
                    cmd.Parameters.Add(new SqlParameter("lotacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("placa", gEdicao.ParamStr10));
                    cmd.Parameters.Add(new SqlParameter("chassis", gEdicao.ParamStr11));
                    cmd.Parameters.Add(new SqlParameter("renavam", gEdicao.ParamStr12));
                    cmd.Parameters.Add(new SqlParameter("peso", gEdicao.ParamDec2));
                    cmd.Parameters.Add(new SqlParameter("tipo", gEdicao.ParamStr13));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }

        /// <summary>
        /// Runs gEdicao.Procedure for a vehicle request. ParamStr1..7 feed categoria through
        /// localDevolucao, and ParamInt1..5 feed idSolicitacao through idMotorista. ParamDt1 and
        /// ParamDt2 feed dtRetirada and dtDevolucao.
        /// </summary>
        public string SalvarListaVeiculosSolicitacao(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = gEdicao.Procedure;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("categoria", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("tracao", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("cabine", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("equipamento", gEdicao.ParamStr4));
                    // Both a text motorista (ParamStr5) and an id idMotorista (ParamInt5) are
                    // sent; how they relate is up to the procedure.
                    cmd.Parameters.Add(new SqlParameter("motorista", gEdicao.ParamStr5));
                    cmd.Parameters.Add(new SqlParameter("localRetirada", gEdicao.ParamStr6));
                    cmd.Parameters.Add(new SqlParameter("localDevolucao", gEdicao.ParamStr7));

                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idVeiculo", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idSaida", gEdicao.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("idDestino", gEdicao.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter("idMotorista", gEdicao.ParamInt5));

                    // No check orders the dates here, so a dtDevolucao earlier than dtRetirada
                    // reaches the procedure unchanged.
                    cmd.Parameters.Add(new SqlParameter("dtRetirada", gEdicao.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter("dtDevolucao", gEdicao.ParamDt2));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Runs gEdicao.Procedure for a rental with idSolicitacao and idVeiculo from ParamInt1..2
        /// and dates from ParamDt1..2. Compared with SalvarListaVeiculosSolicitacao, motorista
        /// stays in ParamStr5, but localRetirada and localDevolucao move from ParamStr6..7 to
        /// ParamStr3..4. An object shared between the two calls must be refilled.
        /// </summary>
        public string SalvarListaVeiculosLocacao(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = gEdicao.Procedure;
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    
                    cmd.Parameters.Add(new SqlParameter("idSolicitacao", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idVeiculo", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("locadora", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("veiculo", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("localRetirada", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("localDevolucao", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("motorista", gEdicao.ParamStr5));

                    cmd.Parameters.Add(new SqlParameter("dtRetirada", gEdicao.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter("dtDevolucao", gEdicao.ParamDt2));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Inserts a device through spAparelho_inseriraparelho from ParamStr1..5 and ParamDt1.
        /// Unlike the methods above, resp is a local here, so the class member of the same name is
        /// not written.
        /// </summary>
        public string InserirAparelho(DGenericosEdicao gEdicao)
        {
            string resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spAparelho_inseriraparelho";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("imei", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("situacao", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr5));
                    // ParamInt1 is not read here, which keeps the layout the same as
                    // EditarAparelho, where that slot carries idaparelho.
                    cmd.Parameters.Add(new SqlParameter("datacompra", gEdicao.ParamDt1));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Edits a device through spAparelho_editaraparelho with the same slots as InserirAparelho
        /// plus idaparelho from ParamInt1, so one filled object serves both calls.
        /// </summary>
        public string EditarAparelho(DGenericosEdicao gEdicao)
        {
            string resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spAparelho_editaraparelho";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("idaparelho", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("imei", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("situacao", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr5));
                    cmd.Parameters.Add(new SqlParameter("datacompra", gEdicao.ParamDt1));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Inserts a line through spLinha_inserirlinha with a local resp that shadows the class
        /// member. The integer slots start at ParamInt2, leaving ParamInt1 for the idlinha that
        /// EditarLinha sends, so both methods read one layout.
        /// </summary>
        public string InserirLinha(DGenericosEdicao gEdicao)
        {
            string resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spLinha_inserirlinha";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("idoperadora", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("iddados", gEdicao.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("idgrupo", gEdicao.ParamInt4));
                    // situacao is an integer here (ParamInt5), whereas the device methods send
                    // situacao as a string (ParamStr4).
                    cmd.Parameters.Add(new SqlParameter("situacao", gEdicao.ParamInt5));
                    cmd.Parameters.Add(new SqlParameter("numero", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr2));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Edits a line through spLinha_editarlinha with idlinha from ParamInt1 and every other
        /// slot as in InserirLinha.
        /// </summary>
        public string EditarLinha(DGenericosEdicao gEdicao)
        {
            string resp = "";
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spLinha_editarlinha";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("idlinha", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idoperadora", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("iddados", gEdicao.ParamInt3));
                    cmd.Parameters.Add(new SqlParameter("idgrupo", gEdicao.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter("situacao", gEdicao.ParamInt5));
                    cmd.Parameters.Add(new SqlParameter("numero", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr2));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Stores an uploaded file through spSIS_InstaladorInserir, with dataUpload from ParamDt1,
        /// nomeArquivo from ParamStr1 and the content in arquivo from ParamByte1.
        /// </summary>
        public string UpInstalador(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spSIS_InstaladorInserir";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("dataUpload", gEdicao.ParamDt1));
                    cmd.Parameters.Add(new SqlParameter("nomeArquivo", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("arquivo", gEdicao.ParamByte1));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }

        /// <summary>
        /// Links a user to equipment through spINF_UsrEquipamento_Incluir. ParamInt1..4 feed
        /// idUser, idTipoEquipamento, idEquipamento and usrRegistro, and ParamDt1 feeds dtRegistro.
        /// </summary>
        public string UsrEquipamentoInserir(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spINF_UsrEquipamento_Incluir";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("idUser", gEdicao.ParamInt1));
                    cmd.Parameters.Add(new SqlParameter("idTipoEquipamento", gEdicao.ParamInt2));
                    cmd.Parameters.Add(new SqlParameter("idEquipamento", gEdicao.ParamInt3));
                    // The registering user and date come from ordinary slots here, not from
                    // ActionUser and ActionDate as in SalvarMaterial.
                    cmd.Parameters.Add(new SqlParameter("usrRegistro", gEdicao.ParamInt4));
                    cmd.Parameters.Add(new SqlParameter("dtRegistro", gEdicao.ParamDt1));
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }
            return resp;
        }

        /// <summary>
        /// Inserts a computer through spINF_Inserir_Computador using thirteen string slots, from
        /// tipo in ParamStr1 to nomeMaquina in ParamStr13. No numeric or date slot is read, so
        /// memoria, hd and ssd arrive as text.
        /// </summary>
        public string InserirPc(DGenericosEdicao gEdicao)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();
                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {
                    cmd.CommandText = "spINF_Inserir_Computador";
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    cmd.Parameters.Add(new SqlParameter("tipo", gEdicao.ParamStr1));
                    cmd.Parameters.Add(new SqlParameter("marca", gEdicao.ParamStr2));
                    cmd.Parameters.Add(new SqlParameter("placaVideo", gEdicao.ParamStr3));
                    cmd.Parameters.Add(new SqlParameter("modelo", gEdicao.ParamStr4));
                    cmd.Parameters.Add(new SqlParameter("processador", gEdicao.ParamStr5));
                    cmd.Parameters.Add(new SqlParameter("memoria", gEdicao.ParamStr6));
                    cmd.Parameters.Add(new SqlParameter("hd", gEdicao.ParamStr7));
                    cmd.Parameters.Add(new SqlParameter("ssd", gEdicao.ParamStr8));
                    cmd.Parameters.Add(new SqlParameter("so", gEdicao.ParamStr9));
                    cmd.Parameters.Add(new SqlParameter("sn", gEdicao.ParamStr10));
                    cmd.Parameters.Add(new SqlParameter("estado", gEdicao.ParamStr11));
                    cmd.Parameters.Add(new SqlParameter("observacao", gEdicao.ParamStr12));
                    cmd.Parameters.Add(new SqlParameter("nomeMaquina", gEdicao.ParamStr13));
                    // As in every method here, only a reported count of 1 gives "OK"; any other
                    // count gives the fixed message.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "Erro ao processar solicitação!!!";
                }
            }
            catch (Exception error)
            {
                resp = error.Message;
            }
            finally
            {
                if (Sqlconn.State == System.Data.ConnectionState.Open)
                    Sqlconn.Close();
            }

            return resp;
        }
    }
}
