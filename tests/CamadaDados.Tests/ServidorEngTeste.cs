using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace CamadaDados.Tests
{
    /// <summary>
    /// O substituto do banco ENG (stubs/ServidorENG.py, copiado para a saída) numa porta livre, com um banco
    /// novo numa pasta temporária; a chave ConexaoENG da configuração do teste aponta para ele e
    /// Conexao.setDadosConexao a lê. Dispose para o processo pelo seu id.
    /// </summary>
    public class ServidorEngTeste : IDisposable
    {
        public string Pasta { get; }
        public string Conexao { get; }
        private readonly Process processo;

        public ServidorEngTeste()
        {
            Pasta = Path.Combine(Path.GetTempPath(), "camadadados-eng-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Pasta);
            var livre = new TcpListener(IPAddress.Loopback, 0);
            livre.Start();
            int porta = ((IPEndPoint)livre.LocalEndpoint).Port;
            livre.Stop();

            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServidorENG.py");
            processo = Process.Start(new ProcessStartInfo("python3", $"\"{script}\" {porta} \"{Path.Combine(Pasta, "eng.db")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            Conexao = $"Data Source=127.0.0.1,{porta};Initial Catalog=dbSisIntegrado;User ID=eng;Password=eng;Encrypt=false";
            try
            {
                EsperarPorta(porta);
                Configurar(Conexao);
            }
            catch
            {
                Dispose();
                throw;
            }
            CamadaDados.Conexao.setDadosConexao();
        }

        private void EsperarPorta(int porta)
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var c = new TcpClient()) { c.Connect(IPAddress.Loopback, porta); return; }
                }
                catch (SocketException)
                {
                    if (processo.HasExited) break;
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("O substituto do banco ENG não abriu a porta " + porta);
        }

        /// <summary>
        /// ConfigurationManager.AppSettings é só leitura, e no Mono a configuração lida fica guardada
        /// (ClientConfigurationSystem.cfg; RefreshSection não a relê): a chave vai nessa configuração, em
        /// memória. Sem ela Conexao.SqlCon cairia na caixa de mensagem.
        /// </summary>
        private static void Configurar(string conexao)
        {
            const BindingFlags privado = BindingFlags.NonPublic | BindingFlags.Instance;
            var sistema = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            var config = (Configuration)sistema.GetType().GetProperty("Configuration", privado).GetValue(sistema);
            config.AppSettings.Settings.Remove("ConexaoENG");
            config.AppSettings.Settings.Add("ConexaoENG", conexao);
            if (ConfigurationManager.AppSettings["ConexaoENG"] != conexao)
                throw new InvalidOperationException("A chave ConexaoENG não chegou à configuração do teste");
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            if (!processo.HasExited) processo.Kill();
            processo.WaitForExit();
            try { Directory.Delete(Pasta, true); } catch (IOException) { }
        }
    }
}
