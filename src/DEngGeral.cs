/*
 * Sends user-access, client, project and position changes to SQL Server through stored procedures.
 * Each public method takes a DEngGeral instance whose properties supply the parameters. Every
 * method follows the same path: it gets a connection from Conexao.SqlCon into the Sqlconn field,
 * builds a stored-procedure command, runs ExecuteNonQuery and turns the affected-row count into a
 * status string. Exceptions are not thrown to the caller; the exception message is returned in
 * place of "OK", and the connection is closed in finally whenever it is open. Callers therefore
 * test the returned text against "OK" instead of catching exceptions.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CamadaDados
{
    /// <summary>
    /// This class both carries the parameters and runs the commands. Each method reads its values
    /// from the Torre argument, not from this instance, so any instance can run a command for
    /// another one.
    /// </summary>
    public class DEngGeral
    {
        #region get/set
        private int _user_id;
        public int User_id
        {
            get { return _user_id; }
            set { _user_id = value; }
        }
        private string _user_maq;
        public string User_Maq
        {
            get { return _user_maq; }
            set { _user_maq = value; }
        }
        private int _idprojeto;
        public int Id_projeto
        {
            get { return _idprojeto; }
            set { _idprojeto = value; }
        }
        private string _estrutura;
        public string Estrutura
        {
            get { return _estrutura; }
            set { _estrutura = value; }
        }
        private string _cod_tipotorre;
        public string Cod_tipotorre
        {
            get { return _cod_tipotorre; }
            set { _cod_tipotorre = value; }
        }
        private int _id_cliente;
        public int Id_cliente
        {
            get { return _id_cliente; }
            set { _id_cliente = value; }
        }
        private string _nome_cliente;
        public string Nome_cliente
        {
            get { return _nome_cliente; }
            set { _nome_cliente = value; }
        }
        private string _cod_componente;
        public string Cod_componente
        {
            get { return _cod_componente; }
            set { _cod_componente = value; }
        }
        private string _descricao;
        public string Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        private string _tipo;
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        private string _extensao;
        public string Extensao
        {
            get { return _extensao; }
            set { _extensao = value; }
        }
        #endregion

        /// <summary>
        /// Every method overwrites this field with the connection from Conexao.SqlCon, so the
        /// SqlConnection created here is replaced before use. The finally blocks close whichever
        /// connection the latest call stored.
        /// </summary>
        SqlConnection Sqlconn = new SqlConnection();
        /// <summary>
        /// Holds the status of the latest call: "OK", a Portuguese not-inserted, not-altered or
        /// not-deleted message, or an exception message. Each call overwrites it, so callers should
        /// use the return value rather than read state between calls.
        /// </summary>
        string resp = "";

        public DEngGeral()
        {

        }

        /// <summary>
        /// Copies all eleven values into the properties. Each method reads only the subset it
        /// sends; for example, InserirCliente uses only Nome_cliente.
        /// </summary>
        public DEngGeral(int user_id, string user_maq, int idprojeto, string estrutura, string cod_tipotorre, int id_cliente, string nome_cliente, string cod_componente, string descricao, string tipo, string extensao)
        {
            User_id = user_id;
            User_Maq = user_maq;
            Id_projeto = idprojeto;
            Estrutura = estrutura;
            Cod_tipotorre = cod_tipotorre;
            Id_cliente = id_cliente;
            Nome_cliente = nome_cliente;
            Cod_componente = cod_componente;
            Descricao = descricao;
            Tipo = tipo;
            Extensao = extensao;
        }

        #region Atualizar Projeto
        /// <summary>
        /// Records a user's access to a project by sending user_id, user_maq and id_projeto to
        /// spUSR_Acesso_AlterarProj.
        /// </summary>
        public string AtualizarProjetoHist(DEngGeral Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spUSR_Acesso_AlterarProj";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("user_id", Torre.User_id));
                    cmd.Parameters.Add(new SqlParameter("user_maq", Torre.User_Maq));
                    cmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                    // The access time is DateTime.Now, so it comes from the local machine clock
                    // rather than the server clock.
                    cmd.Parameters.Add(new SqlParameter("ult_acesso", DateTime.Now));

                    // Exactly one affected row gives "OK". A count of zero, or of more than one,
                    // gives the not-inserted message, so a procedure that touches two rows is
                    // reported as a failure here.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi inserido"; ;
                }
            }
            catch (Exception ex)
            {
                // Any exception raised inside the try, including one from Conexao.SqlCon or from a
                // missing procedure, becomes its message string.
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;
        }
        #endregion

        #region Cliente
        /// <summary>
        /// Adds a client using only Nome_cliente. Id_cliente is not sent on insertion.
        /// </summary>
        public string InserirCliente(DEngGeral Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_Cliente_Inserir";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("nome", Torre.Nome_cliente));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi inserido"; ;
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;

        }
        /// <summary>
        /// Renames the client chosen by Id_cliente. If no client matches the id, 0 rows are
        /// affected and the method returns the not-altered message.
        /// </summary>
        public string AlterarCliente(DEngGeral Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_Cliente_Alterar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("id_cliente", Torre.Id_cliente));
                    cmd.Parameters.Add(new SqlParameter("nome", Torre.Nome_cliente));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi alterado"; ;
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;

        }
        #endregion

        #region Projeto
        /// <summary>
        /// Creates a project under Id_cliente using Descricao, Tipo and Extensao. Id_projeto is not
        /// sent.
        /// </summary>
        public string InserirProjeto(DEngGeral Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_Projeto_Inserir";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("id_cliente", Torre.Id_cliente));
                    cmd.Parameters.Add(new SqlParameter("descricao", Torre.Descricao));
                    cmd.Parameters.Add(new SqlParameter("tipo", Torre.Tipo));
                    cmd.Parameters.Add(new SqlParameter("extensao", Torre.Extensao));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi inserido"; ;
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;

        }
        /// <summary>
        /// Sends the same four values as InserirProjeto, plus Id_projeto to select the row. This
        /// lets the client of an existing project be changed as well.
        /// </summary>
        public string AlterarProjeto(DEngGeral Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_Projeto_Alterar";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                    cmd.Parameters.Add(new SqlParameter("id_cliente", Torre.Id_cliente));
                    cmd.Parameters.Add(new SqlParameter("descricao", Torre.Descricao));
                    cmd.Parameters.Add(new SqlParameter("tipo", Torre.Tipo));
                    cmd.Parameters.Add(new SqlParameter("extensao", Torre.Extensao));

                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi alterado"; ;
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;
        }
        #endregion

        #region Remover Posições
        /// <summary>
        /// Removes the positions that match one project, tower-type code and component code.
        /// </summary>
        public string ExcluirPosicoesTipoEComp(DEngGeral Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_ExcluirPosicoesTipoEComp";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                    // The parameter names cod_tipo_torre and componente differ from the property
                    // names. They must match the names the procedure declares.
                    cmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                    cmd.Parameters.Add(new SqlParameter("componente", Torre.Cod_componente));

                    // Unlike the other methods, any count of one or more counts as success,
                    // because one call can remove several positions. For example, 3 rows gives
                    // "OK" and 0 rows gives the not-deleted message.
                    resp = cmd.ExecuteNonQuery() >= 1 ? "OK" : "O Registro não foi excluído"; ;
                }
            }
            catch (Exception ex)
            {
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;

        }
        #endregion

    }
}
