using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace CamadaDados
{
    public class Conexao
    {
        private static String dados_Conexao;
        public static string conexaoLabel = "";
        //Método para setar os dados da conexão
        public static void setDadosConexao()
        {
            // A string de conexão do banco ENG (dbSisIntegrado) vem da configuração "ConexaoENG" (App.config).
            dados_Conexao = System.Configuration.ConfigurationManager.AppSettings["ConexaoENG"];
        }

        //Método para conectar
        public static SqlConnection SqlCon()
        {
            // Returned even when opening fails, so callers must check State before using it.
            SqlConnection Sqlcon = new SqlConnection();
            //Conectando ao banco
            //usamos um Try Catch para trata erros

            try
            {
                // Null until setDadosConexao runs, so Open then fails into the warning below.
                Sqlcon.ConnectionString = dados_Conexao; //Adiciono a string de conexão com o banco
                Sqlcon.Open();//Abro a conexão

            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message.ToString() + "\nContate o Administrador do Sistema.", "FALHA CONEXÃO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return Sqlcon;
        }

        public static void Fecha_Sqlcon(SqlConnection Sqlcon)
        {
            // Skips connections that are already closed, such as one whose open failed.
            if (Sqlcon.State == System.Data.ConnectionState.Open)
                Sqlcon.Close();
        }

    }
}
