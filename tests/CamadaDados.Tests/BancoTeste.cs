using System;
using System.Data.SQLite;
using System.IO;
using CamadaDados.DAO;

namespace CamadaDados.Tests
{
    /// <summary>
    /// Banco novo, feito do schema que vai com o programa, numa pasta temporária que vira a pasta
    /// de trabalho; o programa chega a ele pelo próprio arquivo de conexão.
    /// </summary>
    public class BancoTeste : IDisposable
    {
        public string Pasta { get; }
        public string Arquivo { get; }

        public BancoTeste()
        {
            Pasta = Path.Combine(Path.GetTempPath(), "camadadados-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            Arquivo = Path.Combine(Pasta, "UNIPROD.db");
            using (var con = new SQLiteConnection("Data Source=" + Arquivo))
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UNIPROD.sql"));
                    cmd.ExecuteNonQuery();
                }
            }
            Directory.SetCurrentDirectory(Pasta);
            ConexaoEntity.CriarArquivoConexao("Data Source=" + Arquivo);
            ConexaoEntity.BancoDadosAtivo = null;
            ConexaoEntity.iniciaConexao();
        }

        /// <summary>Executa SQL do próprio teste, com parâmetros, onde não há serviço que insira.</summary>
        public void Executar(string sql, params object[] valores)
        {
            using (var con = new SQLiteConnection("Data Source=" + Arquivo))
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < valores.Length; i++)
                        cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(Path.GetTempPath());
            SQLiteConnection.ClearAllPools();
            try { Directory.Delete(Pasta, true); } catch (IOException) { }
        }
    }
}
