/*
 * Runs the built CamadaDados.exe under mono with the BancoTeste folder as working directory, sends
 * it one key, and checks that its output holds the start and end markers and no exception text.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CamadaDados.Tests
{
    public class ProgramaTests
    {
        [Fact]
        public void Inicio_NumBancoNovoChegaAoLaco_ETerminaNaOutraTecla()
        {
            using (var banco = new BancoTeste())
            {
                var inicio = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CamadaDados.exe") + "\"")
                {
                    WorkingDirectory = banco.Pasta,
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true
                };
                using (var programa = Process.Start(inicio))
                {
                    programa.StandardInput.Write("x");
                    // Closing input after the key lets a blocked key read in the program finish
                    // instead of waiting forever.
                    programa.StandardInput.Close();
                    // Reading all output before waiting avoids a deadlock if the output pipe
                    // fills; a hang fails at the 60-second limit.
                    string saida = programa.StandardOutput.ReadToEnd();
                    Assert.True(programa.WaitForExit(60000));

                    Assert.Contains("Começo - ", saida);
                    Assert.Contains("Fim - ", saida);
                    Assert.DoesNotContain("Excessão", saida);
                }
            }
        }
    }
}
