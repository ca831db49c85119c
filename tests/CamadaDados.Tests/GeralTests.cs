using System;
using CamadaDados.Servicos;
using Xunit;

namespace CamadaDados.Tests
{
    public class GeralTests
    {
        [Fact]
        public void AutoInc_DoisNumerosSeguidosDoMesmoContadorDiferemDeUm()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO AUTOINC (CODAUTOINC, VALORAUTOINC, CODSERIE) VALUES (@p0, @p1, @p2)", "IDPED", 41, "1");
                var servico = new ServicoGeral();

                int primeiro = servico.setAutoInc("IDPED");
                Assert.Equal(42, primeiro);
                Assert.Equal(primeiro + 1, servico.setAutoInc("IDPED"));
                Assert.Equal(44, servico.updateAutoIncByCodSerie("1"));
                Assert.Equal(0, servico.setAutoInc("NAOEXISTE"));
            }
        }

        [Fact]
        public void DataAtual_VemDoServidor()
        {
            using (var banco = new BancoTeste())
            {
                var antes = DateTime.Now.AddSeconds(-2);
                var agora = new ServicoGeral().getDataAtual();
                Assert.InRange(agora, antes, DateTime.Now.AddSeconds(2));
            }
        }
    }
}
