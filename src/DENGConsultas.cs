/*
 * Wraps a set of SQL Server stored procedures, plus two inline queries, behind methods that take a
 * DEngConsultas instance as a parameter bag and copy the chosen properties into named
 * SqlParameters. Table methods fill a DataTable through a SqlDataAdapter and return null instead
 * of throwing when anything fails. The scalar methods return a converted int or string, and the
 * int ones let exceptions reach the caller. Each procedure-based call gets a connection from
 * Conexao.SqlCon, stores it in the shared Sqlconn field and closes it in finally if it is still
 * open. Callers set the properties a method reads before calling it, and no method changes them.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace CamadaDados
{
    public class DEngConsultas
    {
        #region PROPRIEDADES

        /// <summary>
        /// Backing fields for the properties below. The query methods read these values from their
        /// Torre argument, not from the instance the method is called on, so the caller and the
        /// argument can be different objects.
        /// </summary>
        private int _idprojeto;
        private int _id_cliente;
        private string _nome_cliente;
        private string _cod_tipotorre;
        private string _posicao;
        private string _cod_componente;
        private string _estrutura;
        private int _quantidade;
        private string _cod_romaneio;
        private int _usr_criacao;
        private DateTime _dt_criacao;
        private int _usr_modificacao;
        private DateTime _dt_modificacao;

        public int Id_projeto
        {
            get { return _idprojeto; }
            set { _idprojeto = value; }
        }

        public int Id_cliente
        {
            get { return _id_cliente; }
            set { _id_cliente = value; }
        }

        public string Nome_cliente
        {
            get { return _nome_cliente; }
            set { _nome_cliente = value; }
        }

        public string Cod_tipotorre
        {
            get { return _cod_tipotorre; }
            set { _cod_tipotorre = value; }
        }

        public string Posicao
        {
            get { return _posicao; }
            set { _posicao = value; }
        }

        public string Cod_componente
        {
            get { return _cod_componente; }
            set { _cod_componente = value; }
        }

        public string Estrutura
        {
            get { return _estrutura; }
            set { _estrutura = value; }
        }

        public int Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }

        public string Cod_Romaneio
        {
            get { return _cod_romaneio; }
            set { _cod_romaneio = value; }
        }

        public int Usr_criacao
        {
            get { return _usr_criacao; }
            set { _usr_criacao = value; }
        }

        public DateTime Dt_criacao
        {
            get { return _dt_criacao; }
            set { _dt_criacao = value; }
        }

        public int Usr_modificacao
        {
            get { return _usr_modificacao; }
            set { _usr_modificacao = value; }
        }

        public DateTime Dt_modificacao
        {
            get { return _dt_modificacao; }
            set { _dt_modificacao = value; }
        }
        #endregion

        /// <summary>
        /// Shared by every procedure-based method. Each call overwrites it with the connection from
        /// Conexao.SqlCon, and the finally block reads its State. The initializer keeps it
        /// non-null, so if Conexao.SqlCon throws on the first call, the finally check sees a
        /// closed, unused connection instead of a null reference. On later calls it sees the
        /// previous call's connection.
        /// </summary>
        SqlConnection Sqlconn = new SqlConnection();

        string resp = "";



        #region METODOS CONSTRUTORES

        /// <summary>
        /// Leaves every property at its default: 0 for ints, null for strings and DateTime.MinValue
        /// for dates. A method that reads an unset int therefore sends 0, and one that reads an
        /// unset string sends null.
        /// </summary>
        public DEngConsultas()
        {
        }

        /// <summary>
        /// Sets all thirteen properties in one step, in field order. Several neighbouring arguments
        /// share a type, such as idprojeto and id_cliente or the code strings, so swapping two of
        /// them still compiles and simply sends the wrong values.
        /// </summary>
        public DEngConsultas
        (
            int idprojeto, int id_cliente, string nome_cliente, string cod_tipotorre,
            string posicao, string cod_componente, string estrutura, int quantidade,
            string cod_romaneio, int usr_criacao, DateTime dt_criacao, int usr_modificacao,
            DateTime dt_modificacao
        )
        {
            this.Id_projeto = idprojeto;
            this.Id_cliente = id_cliente;
            this.Nome_cliente = nome_cliente;
            this.Cod_tipotorre = cod_tipotorre;
            this.Posicao = posicao;
            this.Cod_componente = cod_componente;
            this.Estrutura = estrutura;
            this.Quantidade = quantidade;
            this.Cod_Romaneio = cod_romaneio;
            this.Usr_criacao = usr_criacao;
            this.Dt_criacao = dt_criacao;
            this.Usr_modificacao = usr_modificacao;
            this.Dt_modificacao = dt_modificacao;
        }

        #endregion

        #region LISTAR

        /// <summary>
        /// Runs spENG_ListarClientes with no parameters and returns its rows. The name "Torre" only
        /// labels the DataTable; the columns come from the procedure's result set.
        /// </summary>
        public DataTable ListarClientes(DEngConsultas Torre)
        {
            // Created before the try, so a procedure that returns no rows yields an empty table.
            // That is different from the null returned on failure.
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                // The connection comes from Conexao.SqlCon. Whether it arrives open or closed is
                // decided there, and Fill below works with either state.
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarClientes";
                // With StoredProcedure, CommandText holds only the procedure name, and any
                // parameters are matched by name. Their order in the Parameters collection does
                // not matter, but their names must match the procedure's declared ones.
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                // Fill opens the connection itself when it is closed and closes it again
                // afterwards. When the connection was already open, Fill leaves it open, and the
                // finally block then closes it.
                da.Fill(dtlocal);
            }
            catch(Exception ex_)
            {
                // Every exception here, whether from opening the connection, running the procedure
                // or reading rows, becomes a null return. Callers must test for null before
                // touching Rows, and the exception details are not kept.
                dtlocal = null;
            }
            finally
            {
                // Closes only an open connection. A closed one, whether Fill closed it or it never
                // opened, is left alone. This runs on success and on failure alike.
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Searches spENG_ClienteBuscarPorNome with Torre.Nome_cliente as the nome parameter. How
        /// the name is matched, exactly or partially, is up to the procedure.
        /// </summary>
        public DataTable BuscarClientePorNome(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ClienteBuscarPorNome";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                // A null Nome_cliente gives the parameter a null Value, which SqlClient treats as
                // not supplied rather than as SQL NULL. The procedure then uses its default for
                // nome or raises an error, which the catch turns into a null table.
                Sqlcmd.Parameters.Add(new SqlParameter("nome", Torre.Nome_cliente));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Takes the search text from Nome_cliente, the same property the client search reads.
        /// Callers therefore put the project name there before calling spENG_ProjetoPorNome.
        /// </summary>
        public DataTable BuscarProjetoPorNome(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ProjetoPorNome";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("nome", Torre.Nome_cliente));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Same flow as ListarClientes: no parameters, the rows of spENG_ListarProjetos, or null on
        /// any failure.
        /// </summary>
        public DataTable ListarProjetos(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarProjetos";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Filters by Torre.Id_cliente, sent as id_cliente. An instance whose Id_cliente was never
        /// set still sends 0, so the result is whatever the procedure returns for client id 0,
        /// usually an empty table rather than an error.
        /// </summary>
        public DataTable ListarProjetosCliente(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarProjetosCliente";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_cliente", Torre.Id_cliente));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Returns the client id found by name as an int. There is no catch here: the finally
        /// closes the connection, and then any exception reaches the caller instead of being turned
        /// into a default value.
        /// </summary>
        public int IdClientePorNome(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ClientesBuscarIdPorNome";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("nome", Torre.Nome_cliente));
                // ExecuteScalar returns the first column of the first row. When there are no rows
                // it returns null, which Convert.ToInt32 turns into 0; a DBNull value throws
                // InvalidCastException instead. Unlike Fill, ExecuteScalar does not open the
                // connection, so it needs the one from Conexao.SqlCon to be open already.
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Lists components for one project and one structure. Both Id_projeto and Estrutura must
        /// be set on the argument, otherwise 0 and a not-supplied parameter are sent.
        /// </summary>
        public DataTable ListarComponentesPorEstrutura(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarComponentesPorEstrutura";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Sends the tower type code under the parameter name tipo, while the position methods name
        /// it cod_tipo_torre. Each name has to match what its own procedure declares.
        /// </summary>
        public DataTable BuscarMateriaisPorTipoTorre(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_BuscarMateriaisPorTipoTorre";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("tipo", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// First of seven position-total methods keyed by tower type, one per procedure suffix.
        /// Only this one also sends Torre.Cod_componente, under the name componente, so the
        /// component must be set here.
        /// </summary>
        public DataTable ListarPosicoesPorTipoTorreEXT_PE(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesTipoNoCompEXT_PE";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("componente", Torre.Cod_componente));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Sends only the project id and tower type code to the CABECA procedure. Cod_componente is
        /// not read even when it is set.
        /// </summary>
        public DataTable ListarPosicoesPorTipoTorreCABECA(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesTipoNoCompCABECA";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Same two parameters as the CABECA variant, sent to the PI_COMUM procedure; the rows and
        /// columns depend entirely on that procedure.
        /// </summary>
        public DataTable ListarPosicoesPorTipoTorrePI_COMUM(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesTipoNoCompPI_COMUM";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// PS_COMUM variant of the tower-type position totals, with the same project id and tower
        /// type code parameters.
        /// </summary>
        public DataTable ListarPosicoesPorTipoTorrePS_COMUM(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesTipoNoCompPS_COMUM";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// T_COMUM variant of the tower-type position totals, again with only id_projeto and
        /// cod_tipo_torre.
        /// </summary>
        public DataTable ListarPosicoesPorTipoTorreT_COMUM(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesTipoNoCompT_COMUM";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// STUB variant of the tower-type position totals; on any failure it returns null like its
        /// siblings.
        /// </summary>
        public DataTable ListarPosicoesPorTipoTorreSTUB(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesTipoNoCompSTUB";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        public DataTable ListarPosicoesPorTipoTorreTODOS(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesTipoNoCompGERAL";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Seven position-total methods keyed by structure mirror the tower-type group. This EXT_PE
        /// one sends four parameters: project id, tower type code, componente and estrutura.
        /// </summary>
        public DataTable ListarPosicoesPorEstruturaEXT_PE(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesPorEstruturaEXT_PE";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("componente", Torre.Cod_componente));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Structure-level CABECA totals, filtered by project id, tower type code and estrutura,
        /// with no component.
        /// </summary>
        public DataTable ListarPosicoesPorEstruturaCABECA(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesPorEstruturaCABECA";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Structure-level PI_COMUM totals, with the same three parameters as the CABECA variant.
        /// </summary>
        public DataTable ListarPosicoesPorEstruturaPI_COMUM(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesPorEstruturaPI_COMUM";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Structure-level PS_COMUM totals, with the same three parameters.
        /// </summary>
        public DataTable ListarPosicoesPorEstruturaPS_COMUM(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesPorEstruturaPS_COMUM";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Structure-level T_COMUM totals, with the same three parameters.
        /// </summary>
        public DataTable ListarPosicoesPorEstruturaT_COMUM(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesPorEstruturaT_COMUM";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Structure-level STUB totals, with the same three parameters; a null Estrutura reaches
        /// the procedure as not supplied.
        /// </summary>
        public DataTable ListarPosicoesPorEstruturaSTUB(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesPorEstruturaSTUB";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Unlike the other six structure methods, this one sends no tower type code, only the
        /// project id and estrutura, to the GERAL procedure.
        /// </summary>
        public DataTable ListarPosicoesPorEstruturaTODOS(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_TotalPosicoesPorEstruturaGERAL";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Same project id and tower type code as ConsultaRomaneios, but without cod_romaneio, sent
        /// to the _TODOS comparison procedure.
        /// </summary>
        public DataTable ConsultaRomaneios_TODOS(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_Compara_Romaneio_TODOS";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }
        /// <summary>
        /// Adds Torre.Cod_Romaneio as cod_romaneio to the project and tower type filters. A null
        /// code is treated as not supplied.
        /// </summary>
        public DataTable ConsultaRomaneios(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_Compara_Romaneio";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_romaneio", Torre.Cod_Romaneio));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Calls the same procedure as BuscarMateriaisPorTipoTorre but sends only id_projeto, so it
        /// depends on that procedure accepting a call without tipo. If tipo is required, the call
        /// fails and this method returns null.
        /// </summary>
        public DataTable BuscarMateriaisPorTipoTorreProjeto(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_BuscarMateriaisPorTipoTorre";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Lists the tower types of one project, filtered only by Torre.Id_projeto.
        /// </summary>
        public DataTable ListarTipoTorreProjeto(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarTipoTorreProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Passes the tower type code as tipo, like BuscarMateriaisPorTipoTorre, together with the
        /// project id.
        /// </summary>
        public DataTable ListarTipoTorreEQtdProjeto(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarTipoTorreEQtdProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("tipo", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Lists positions for one project and tower type code from
        /// spENG_ListarPosicoesTorreProjeto.
        /// </summary>
        public DataTable ListarPosicoesTorreProjeto(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Torre");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarPosicoesTorreProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        





        /// <summary>
        /// Runs inline SQL instead of a procedure and never touches the Sqlconn field. There is no
        /// catch, so a failure propagates to the caller, unlike the procedure methods, which return
        /// null.
        /// </summary>
        public DataTable GetCliente()
        {
            DataTable tabela = new DataTable("Cliente");
            // The connection from Conexao.SqlCon goes straight into the command. ExecuteReader,
            // like ExecuteScalar, needs that connection to be open already.
            using (SqlCommand cmd = new SqlCommand("select * from ENG_Cad_Cliente order by nome", Conexao.SqlCon()))
            {
                // CommandBehavior.CloseConnection makes disposing the reader close the connection
                // as well, so these using blocks take the place of the finally used elsewhere, on
                // success and on exception alike.
                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    // Load reads every row and builds the columns from the reader's schema, so the
                    // table gets all columns of ENG_Cad_Cliente, ordered by nome.
                    tabela.Load(dr);
                }
            }
            return tabela;
        }

        /// <summary>
        /// Same reader pattern as GetCliente over ENG_Cad_Projeto, ordered by descricao, with
        /// exceptions passed on to the caller.
        /// </summary>
        public DataTable GetProjeto()
        {
            DataTable tabela = new DataTable("Projeto");
            using (SqlCommand cmd = new SqlCommand("select * from ENG_Cad_Projeto order by descricao", Conexao.SqlCon()))
            {
                using (SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    tabela.Load(dr);
                }
            }
            return tabela;
        }

        /// <summary>
        /// Runs the same procedure with the same single parameter as ListarTipoTorreProjeto. Only
        /// the table name differs ("Tabela" here), which matters only to code that looks the table
        /// up by name.
        /// </summary>
        public DataTable GetTipoTorre(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Tabela");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarTipoTorreProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Filters spENG_ListarComponentesProjeto_UNIQUE by project id and tower type code.
        /// </summary>
        public DataTable GetComponentes(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Tabela");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarComponentesProjeto_UNIQUE";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                // As in the other table methods, Fill manages a closed connection itself, and a
                // failure here makes the method return null.
                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Lists project components for one structure, sending id_projeto and estrutura to
        /// spENG_Get_ComponentesProjeto.
        /// </summary>
        public DataTable GetComponentesEstrutura(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Tabela");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_Get_ComponentesProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Filters spENG_Get_Romaneios by project id and tower type code, and returns null on any
        /// failure.
        /// </summary>
        public DataTable GetRomaneios(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Tabela");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_Get_Romaneios";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }



        /// <summary>
        /// Runs spENG_ListarTorresProjeto_UNIQUE with only the project id.
        /// </summary>
        public DataTable GetEstruturas(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Tabela");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ListarTorresProjeto_UNIQUE";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Differs from GetEstruturas only in the procedure it runs, spENG_Get_TorresProjeto; both
        /// take only the project id.
        /// </summary>
        public DataTable GetEstruturas_(DEngConsultas Torre)
        {
            DataTable dtlocal = new DataTable("Tabela");

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_Get_TorresProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;

                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));

                SqlDataAdapter da = new SqlDataAdapter(Sqlcmd);

                da.Fill(dtlocal);
            }
            catch (Exception ex_)
            {
                dtlocal = null;
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return dtlocal;
        }

        /// <summary>
        /// Looks up a single value for one project and structure and returns it as a string. Unlike
        /// the int scalars, it catches exceptions and puts them into the return value.
        /// </summary>
        public string TipoTorrePorEstrutura(DEngConsultas Torre)
        {
            string resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_MostrarTipoTorrePorEstrutura";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));
                // Convert.ToString returns an empty string both when no row comes back (null) and
                // when the value is DBNull. An empty result therefore stands for both cases.
                resp_ = Convert.ToString(Sqlcmd.ExecuteScalar());
            }
            catch (Exception ex_)
            {
                // On failure the returned string is the exception's full text: type, message and
                // any stack trace. A non-empty return is therefore either the looked-up value or
                // that text.
                resp_ = Convert.ToString(ex_);
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// The count methods follow IdClientePorNome: a scalar converted to int, 0 when the
        /// procedure yields no row, and exceptions passed on after the connection is closed. This
        /// one sends the project id and tower type code.
        /// </summary>
        public int ContagemCabeca(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ContagemCabecaPorTipoTorreNoProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                // If the procedure returns a decimal, Convert.ToInt32 rounds half to even, so 2.5
                // gives 2 and 3.5 gives 4. A bigint above 2147483647 throws OverflowException, and
                // a DBNull value throws InvalidCastException.
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Adds Torre.Cod_Componente under the name cod_componente. The list methods send the same
        /// property as componente, and each name must match its own procedure.
        /// </summary>
        public int ContagemExtPe(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ContagemExtPePorTipoTorreNoProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_componente", Torre.Cod_componente));
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Takes the same three parameters as ContagemExtPe, project id, tower type code and
        /// cod_componente, but runs the Pes count procedure.
        /// </summary>
        public int ContagemPes(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ContagemPesPorTipoTorreNoProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_componente", Torre.Cod_componente));
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Counts for PI_COMUM, keyed by project id and tower type code only.
        /// </summary>
        public int ContagemPIComum(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ContagemPIComumPorTipoTorreNoProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Counts for PS_COMUM, keyed by project id and tower type code only.
        /// </summary>
        public int ContagemPSComum(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ContagemPSComumPorTipoTorreNoProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Counts for STUB, keyed by project id and tower type code; it returns 0 when no row comes
        /// back.
        /// </summary>
        public int ContagemStub(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ContagemStubPorTipoTorreNoProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Counts for T_COMUM, keyed by project id and tower type code only.
        /// </summary>
        public int ContagemTComum(DEngConsultas Torre)
        {
            int resp_;

            try
            {
                Sqlconn = Conexao.SqlCon();
                SqlCommand Sqlcmd = new SqlCommand();
                Sqlcmd.Connection = Sqlconn;
                Sqlcmd.CommandText = "spENG_ContagemTComumPorTipoTorreNoProjeto";
                Sqlcmd.CommandType = CommandType.StoredProcedure;
                Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
            }
            finally
            {
                if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
            }

            return resp_;
        }

        /// <summary>
        /// Counts with spENG_ContagemTipoTorreNoProjeto by project id and tower type code. The
        /// extra inner braces only open a nested scope and change no behaviour.
        /// </summary>
        public int ContagemTipoTorre(DEngConsultas Torre)
        {
            {
                int resp_;

                try
                {
                    Sqlconn = Conexao.SqlCon();
                    SqlCommand Sqlcmd = new SqlCommand();
                    Sqlcmd.Connection = Sqlconn;
                    Sqlcmd.CommandText = "spENG_ContagemTipoTorreNoProjeto";
                    Sqlcmd.CommandType = CommandType.StoredProcedure;
                    Sqlcmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                    Sqlcmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                    resp_ = Convert.ToInt32(Sqlcmd.ExecuteScalar());
                }
                finally
                {
                    if (Sqlconn.State == ConnectionState.Open) { Sqlconn.Close(); }
                }

                return resp_;
            }
        }
        #endregion

    }
}
