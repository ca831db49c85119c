/*
 * Holds one row of imported tower data and writes it through two stored procedures. Inserir sends
 * the project, structure and tower-type fields to spENG_Set_BaseDados. Set_Romaneio sends a
 * romaneio line (code, position, quantity and weight) for the same project and tower type to
 * spENG_Set_Romaneio. Each method reads only its own subset of the properties, so one instance can
 * be filled once and passed to both. Both methods return "OK" for exactly one affected row, the
 * not-inserted message for any other count, or the exception message on failure, and they close
 * the connection in finally if it is open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CamadaDados
{
    /// <summary>
    /// Inserir and Set_Romaneio read from their argument rather than from this instance. The
    /// calling instance only provides the Sqlconn and resp fields.
    /// </summary>
    public class DEngImport_Dados
    {
        #region get/set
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
        /// <summary>
        /// Cabeca through Ped are read only by Inserir; Set_Romaneio ignores them.
        /// </summary>
        private int _cabeca;
        public int Cabeca
        {
            get { return _cabeca; }
            set { _cabeca = value; }
        }
        private int _t_comum;
        public int T_comum
        {
            get { return _t_comum; }
            set { _t_comum = value; }
        }
        private int _ps_comum;
        public int Ps_comum
        {
            get { return _ps_comum; }
            set { _ps_comum = value; }
        }
        private int _pi_comum;
        public int Pi_comum
        {
            get { return _pi_comum; }
            set { _pi_comum = value; }
        }
        private int _stub;
        public int Stub
        {
            get { return _stub; }
            set { _stub = value; }
        }
        private string _ext1;
        public string Ext1
        {
            get { return _ext1; }
            set { _ext1 = value; }
        }
        private string _ext2;
        public string Ext2
        {
            get { return _ext2; }
            set { _ext2 = value; }
        }
        private string _ext3;
        public string Ext3
        {
            get { return _ext3; }
            set { _ext3 = value; }
        }
        private string _ext4;
        public string Ext4
        {
            get { return _ext4; }
            set { _ext4 = value; }
        }
        private string _ext5;
        public string Ext5
        {
            get { return _ext5; }
            set { _ext5 = value; }
        }
        private string _pea;
        public string Pea
        {
            get { return _pea; }
            set { _pea = value; }
        }
        private string _peb;
        public string Peb
        {
            get { return _peb; }
            set { _peb = value; }
        }
        private string _pec;
        public string Pec
        {
            get { return _pec; }
            set { _pec = value; }
        }
        private string _ped;
        public string Ped
        {
            get { return _ped; }
            set { _ped = value; }
        }
        /// <summary>
        /// Cod_Romaneio, Posicao, Quantidade and Peso are read only by Set_Romaneio; Inserir
        /// ignores them.
        /// </summary>
        private string _cod_romaneio;
        public string Cod_Romaneio
        {
            get { return _cod_romaneio; }
            set { _cod_romaneio = value; }
        }
        private string _posicao;
        public string Posicao
        {
            get { return _posicao; }
            set { _posicao = value; }
        }
        private int _quantidade;
        public int Quantidade
        {
            get { return _quantidade; }
            set { _quantidade = value; }
        }
        private decimal _peso;
        public decimal Peso
        {
            get { return _peso; }
            set { _peso = value; }
        }
        private int _usr_criacao;
        public int Usr_criacao
        {
            get { return _usr_criacao; }
            set { _usr_criacao = value; }
        }
        /// <summary>
        /// If left unset, this holds DateTime.MinValue, which is outside the SQL datetime range, so
        /// either method returns the conversion error message. The same applies to Dt_modificacao.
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
        /// Both methods overwrite this field with the connection from Conexao.SqlCon. The finally
        /// block closes the most recent connection if it is open.
        /// </summary>
        SqlConnection Sqlconn = new SqlConnection();
        /// <summary>
        /// Stores the status of the latest Inserir or Set_Romaneio call and is overwritten on each
        /// one.
        /// </summary>
        string resp = "";

        public DEngImport_Dados()
        {

        }

        /// <summary>
        /// The argument order differs from the property order. Usr_criacao comes right after ped,
        /// then come cod_romaneio, posicao, quantidade and peso, and dt_criacao follows peso.
        /// Callers must follow this order, because swapping neighbouring int or string arguments
        /// still compiles.
        /// </summary>
        public DEngImport_Dados(int idprojeto, string estrutura, string cod_tipotorre, int cabeca, int t_comum, int ps_comum, int pi_comum, int stub, string ext1, string ext2, string ext3, string ext4, string ext5, string pea, string peb, string pec, string ped, int usr_criacao, string cod_romaneio, string posicao, int quantidade, decimal peso, DateTime dt_criacao, int usr_modificacao, DateTime dt_modificacao)
        {
            Id_projeto = idprojeto;
            Estrutura = estrutura;
            Cod_tipotorre = cod_tipotorre;
            Cabeca = cabeca;
            T_comum = t_comum;
            Ps_comum = ps_comum;
            Pi_comum = pi_comum;
            Stub = stub;
            Ext1 = ext1;
            Ext2 = ext2;
            Ext3 = ext3;
            Ext4 = ext4;
            Ext5 = ext5;
            Pea = pea;
            Peb = peb;
            Pec = pec;
            Ped = ped;
            Cod_Romaneio = cod_romaneio;
            Posicao = posicao;
            Quantidade = quantidade;
            Peso = peso;
            Usr_criacao = usr_criacao;
            Dt_criacao = dt_criacao;
            Usr_modificacao = usr_modificacao;
            Dt_modificacao = dt_modificacao;
        }

        #region Importa Dados
        /// <summary>
        /// Writes the tower data row. Estrutura and the Cabeca-to-Ped fields go only here, not to
        /// Set_Romaneio.
        /// </summary>
        public string Inserir(DEngImport_Dados Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_Set_BaseDados";
                    cmd.CommandType = CommandType.StoredProcedure;

                    // Every property of the tower data subset maps to one parameter. A null string
                    // sets Value to null, which ADO.NET treats as not supplied rather than DBNull.
                    cmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                    cmd.Parameters.Add(new SqlParameter("estrutura", Torre.Estrutura));
                    cmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                    cmd.Parameters.Add(new SqlParameter("cabeca", Torre.Cabeca));
                    cmd.Parameters.Add(new SqlParameter("t_comum", Torre.T_comum));
                    cmd.Parameters.Add(new SqlParameter("ps_comum", Torre.Ps_comum));
                    cmd.Parameters.Add(new SqlParameter("pi_comum", Torre.Pi_comum));
                    cmd.Parameters.Add(new SqlParameter("stub", Torre.Stub));
                    cmd.Parameters.Add(new SqlParameter("ext1", Torre.Ext1));
                    cmd.Parameters.Add(new SqlParameter("ext2", Torre.Ext2));
                    cmd.Parameters.Add(new SqlParameter("ext3", Torre.Ext3));
                    cmd.Parameters.Add(new SqlParameter("ext4", Torre.Ext4));
                    cmd.Parameters.Add(new SqlParameter("ext5", Torre.Ext5));
                    cmd.Parameters.Add(new SqlParameter("pea", Torre.Pea));
                    cmd.Parameters.Add(new SqlParameter("peb", Torre.Peb));
                    cmd.Parameters.Add(new SqlParameter("pec", Torre.Pec));
                    cmd.Parameters.Add(new SqlParameter("ped", Torre.Ped));
                    cmd.Parameters.Add(new SqlParameter("usr_criacao", Torre.Usr_criacao));
                    cmd.Parameters.Add(new SqlParameter("dt_criacao", Torre.Dt_criacao));
                    cmd.Parameters.Add(new SqlParameter("usr_modificacao", Torre.Usr_modificacao));
                    cmd.Parameters.Add(new SqlParameter("dt_modificacao", Torre.Dt_modificacao));

                    // Exactly one affected row gives "OK"; zero, or several rows from one call,
                    // gives the not-inserted message.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi inserido"; ;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the connection, a parameter conversion or the procedure is
                // returned as its message text.
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;
        }
        #endregion

        #region ROMANEIO AO IMPORTAR DADOS
        /// <summary>
        /// Writes one romaneio line linked to Id_projeto and Cod_tipotorre. It can run before or
        /// after Inserir with the same instance, since neither method changes any property.
        /// </summary>
        public string Set_Romaneio(DEngImport_Dados Torre)
        {
            try
            {
                Sqlconn = Conexao.SqlCon();

                using (SqlCommand cmd = Sqlconn.CreateCommand())
                {

                    cmd.CommandText = "spENG_Set_Romaneio";
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add(new SqlParameter("cod_romaneio", Torre.Cod_Romaneio));
                    cmd.Parameters.Add(new SqlParameter("id_projeto", Torre.Id_projeto));
                    cmd.Parameters.Add(new SqlParameter("cod_tipo_torre", Torre.Cod_tipotorre));
                    // These three values carry the romaneio line itself. The other parameters link
                    // it to the project and tower type and record the audit users and times.
                    cmd.Parameters.Add(new SqlParameter("POSICAO", Torre.Posicao));
                    cmd.Parameters.Add(new SqlParameter("QUANTIDADE", Torre.Quantidade));
                    cmd.Parameters.Add(new SqlParameter("PESO", Torre.Peso));
                    cmd.Parameters.Add(new SqlParameter("usr_criacao", Torre.Usr_criacao));
                    cmd.Parameters.Add(new SqlParameter("dt_criacao", Torre.Dt_criacao));
                    cmd.Parameters.Add(new SqlParameter("usr_modificacao", Torre.Usr_modificacao));
                    cmd.Parameters.Add(new SqlParameter("dt_modificacao", Torre.Dt_modificacao));

                    // The same single-row rule applies: any count other than one returns the
                    // not-inserted message.
                    resp = cmd.ExecuteNonQuery() == 1 ? "OK" : "O Registro não foi inserido"; ;
                }
            }
            catch (Exception ex)
            {
                // Failures become message text here too, so a caller importing many lines must
                // check each returned string to find the rows that failed.
                resp = ex.Message;
            }
            finally { if (Sqlconn.State == ConnectionState.Open) Sqlconn.Close(); }

            return resp;
        }
        #endregion

    }
}
