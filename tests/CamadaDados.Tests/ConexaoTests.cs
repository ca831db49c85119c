using CamadaDados;
using Xunit;

// ConexaoEntity é estático: os testes não rodam em paralelo.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CamadaDados.Tests
{
    public class ConexaoTests
    {
        [Fact]
        public void ArquivoConexao_CodificacaoVoltaAoTextoOriginal()
        {
            const string conexao = "Data Source=/tmp/x/UNIPROD.db";
            string codificada = Criptografia.EncriptarTexto(conexao, "CHAVE_ARQUIVO_CONEXAO");

            Assert.NotEqual(conexao, codificada);
            Assert.Equal(conexao, Criptografia.DecriptarTexto(codificada, "CHAVE_ARQUIVO_CONEXAO"));
        }
    }
}
