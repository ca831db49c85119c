/*
 * Carries one imported component row for a tower type within a project and writes it with the
 * spENG_Set_Componentes stored procedure. A caller fills an instance, either through the
 * 22-argument constructor or through the properties, and passes it to Inserir. Inserir maps every
 * property to a parameter of the same meaning, runs the procedure and returns "OK" when exactly
 * one row is affected. Errors are returned as the exception message rather than thrown, and the
 * connection is closed in finally whenever it is open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CamadaDados
{
    /// <summary>
    /// Inserir reads from its argument rather than from this instance. The calling instance only
    /// provides the Sqlconn and resp fields.
    /// </summary>
    public class DEngImport_Componentes
    {
        #region get/set
        private int _idprojeto;
        public int Id_projeto
        {
            get { return _idprojeto; }
            set { _idprojeto = value; }
        }
        private string _cod_tipotorre;
        public string Cod_tipotorre
        {
            get { return _cod_tipotorre; }
            set { _cod_tipotorre = value; }
        }
        private string _posicao;
        public string Posicao
        {
            get { return _posicao; }
            set { _posicao = value; }
        }
        private string _cod_componente;
        public string Cod_componente
        {
            get { return _cod_componente; }
            set { _cod_componente = value; }
        }
        private string _rev;
        public string Rev
        {
            get { return _rev; }
            set { _rev = value; }
        }
        private int _quantidade;
        public int Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }
        private string _material;
        public string Material
        {
            get { return _material; }
            set { _material = value; }
        }
        private string _qual;
        public string Qual
        {
            get { return _qual; }
            set { _qual = value; }
        }
        private int _comprimento;
        public int Comprimento
        {
            get { return _comprimento; }
            set { _comprimento = value; }
        }
        /// <summary>
        /// Peso_u and Peso_t are both sent exactly as set. Nothing in this class derives one from
        /// the other or from Quantidade, so a caller that wants them consistent must compute Peso_t
        /// itself.
        /// </summary>
        private decimal _peso_u;
        public decimal Peso_u
        {
            get { return _peso_u; }
            set { _peso_u = value; }
        }
        private decimal _peso_t;
        public decimal Peso_t
        {
            get { return _peso_t; }
            set { _peso_t = value; }
        }
        private string _rec;
        public string Rec
        {
            get { return _rec; }
            set { _rec = value; }
        }
        private string _dob;
        public string Dob
        {
            get { return _dob; }
            set { _dob = value; }
        }
        private string _dha;
        public string Dha
        {
            get { return _dha; }
            set { _dha = value; }
        }
        private string _fur;
        public string Fur
        {
            get { return _fur; }
            set { _fur = value; }
        }
        private string _esq;
        public string Esq
        {
            get { return _esq; }
            set { _esq = value; }
        }
        private string _deg;
        public string Deg
        {
            get { return _deg; }
            set { _deg = value; }
        }
        private string _aca;
        public string Aca
        {
            get { return _aca; }
            set { _aca = value; }
        }
        private int _usr_criacao;
        public int Usr_criacao
        {
            get { return _usr_criacao; }
            set { _usr_criacao = value; }
        }
        /// <summary>
        /// If left unset, this holds DateTime.MinValue, year 1, which falls outside the SQL
        /// datetime range the parameter is inferred as. Inserir then takes the error path and
        /// returns that exception message. The same applies to Dt_modificacao.
        /// </summary>
        private DateTime _dt_criacao;
        public DateTime Dt_criacao
        {
            get { return _dt_criacao; }
            set { _dt_criacao = value; }
        }
        private int _usr_modificacao;
        public int Usr_modificacao
        {
            get { return _usr_modificacao; }
            set { _usr_modificacao = value; }
        }
        private DateTime _dt_modificacao;
        public DateTime Dt_modificacao
        {
            get { return _dt_modificacao; }
            set { _dt_modificacao = value; }
        }
        #endregion

        /// <summary>
        /// Replaced by the connection from Conexao.SqlCon on each Inserir call. The finally block
        /// closes the latest one if it is open.
        /// </summary>
        SqlConnection Sqlconn = new SqlConnection();
        /// <summary>
        /// Stores the status of the latest Inserir call and is overwritten on every call.
        /// </summary>
        string resp = "";


        public DEngImport_Componentes()
        {

        }

        /// <summary>
        /// The arguments follow the same order as the parameters in Inserir. Many neighbouring
        /// arguments share the type string or int, so a swapped pair still compiles and stores the
        /// values in the wrong columns.
        /// </summary>
        public DEngImport_Componentes(int idprojeto, string cod_tipotorre, string posicao, string cod_componente, string rev, int quantidade, string material, string qual, int comprimento, decimal peso_u, decimal peso_t, string rec, string dob, string dha, string fur, string esq, string deg, string aca, int usr_criacao, DateTime dt_criacao, int usr_modificacao, DateTime dt_modificacao)
        {
            Id_projeto = idprojeto;
            Cod_tipotorre = cod_tipotorre;
            Posicao = posicao;
            Cod_componente = cod_componente;
            Rev = rev;
            Quantidade = quantidade;
            Material = material;
            Qual = qual;
            Comprimento = comprimento;
            Peso_u = peso_u;
            Peso_t = peso_t;
            Rec = rec;
            Dob = dob;
            Dha = dha;
            Fur = fur;
            Esq = esq;
            Deg = deg;
            Aca = aca;
            Usr_criacao = usr_criacao;
            Dt_criacao = dt_criacao;
            Usr_modificacao = usr_modificacao;
            Dt_modificacao = dt_modificacao;
        }

        #region Importar Componentes
        /// <summary>
        /// Inserts one component row. Success requires exactly one affected row.
        /// </summary>
        public string Inserir(DEngImport_Componentes Componentes)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_Set_Componentes";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Each parameter type is inferred from the property value: int, string,
                    // decimal or DateTime. A string property left null sets the parameter Value to
                    // null, which ADO.NET treats as not supplied rather than DBNull. The procedure
                    // then fails unless it declares a default for that parameter.
                    cmd.Parameters.Add(new SqlParameter("id_projeto", Componentes.Id_projeto));
                    cmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Componentes.Cod_tipotorre));
                    cmd.Parameters.Add(new SqlParameter("posicao", Componentes.Posicao));
                    cmd.Parameters.Add(new SqlParameter("cod_componente", Componentes.Cod_componente));
                    cmd.Parameters.Add(new SqlParameter("rev", Componentes.Rev));
                    cmd.Parameters.Add(new SqlParameter("quantidade", Componentes.Quantidade));
                    cmd.Parameters.Add(new SqlParameter("material", Componentes.Material));
                    cmd.Parameters.Add(new SqlParameter("qual", Componentes.Qual));
                    cmd.Parameters.Add(new SqlParameter("comprimento", Componentes.Comprimento));
                    cmd.Parameters.Add(new SqlParameter("peso_u", Componentes.Peso_u));
                    cmd.Parameters.Add(new SqlParameter("peso_t", Componentes.Peso_t));
                    cmd.Parameters.Add(new SqlParameter("rec", Componentes.Rec));
                    cmd.Parameters.Add(new SqlParameter("dob", Componentes.Dob));
                    cmd.Parameters.Add(new SqlParameter("dha", Componentes.Dha));
                    cmd.Parameters.Add(new SqlParameter("fur", Componentes.Fur));
                    cmd.Parameters.Add(new SqlParameter("esq", Componentes.Esq));
                    cmd.Parameters.Add(new SqlParameter("deg", Componentes.Deg));
                    cmd.Parameters.Add(new SqlParameter("aca", Componentes.Aca));
                    cmd.Parameters.Add(new SqlParameter("usr_criacao", Componentes.Usr_criacao));
                    cmd.Parameters.Add(new SqlParameter("dt_criacao", Componentes.Dt_criacao));
                    cmd.Parameters.Add(new SqlParameter("usr_modificacao", Componentes.Usr_modificacao));
                    cmd.Parameters.Add(new SqlParameter("dt_modificacao", Componentes.Dt_modificacao));

                    // Any count other than one, including 0, returns the not-inserted message
                    // instead of "OK".
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi inserido"; ;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from Conexao.SqlCon or from a date out of range, is
                // returned as its message text.
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;
        }
        #endregion

    }
}
