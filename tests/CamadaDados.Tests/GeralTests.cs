using System;
using System.Linq;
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
    
        [Fact]
        public void Usuarios_InativoFicaForaDosAtivos()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoGeral();
                servico.insertUsuario("ANA", true, "Ana", "x", "ana@exemplo", "1", "1", "1", null, false);
                servico.insertUsuario("BIA", false, "Bia", "x", "bia@exemplo", "2", "1", "1", null, false);

                Assert.Equal("Ana", servico.getUsuarioByCodUsuario("ANA").NOME);
                Assert.Equal(new[] { "ANA" }, servico.getUsuarioByAtivo().Select(u => u.CODUSUARIO).ToArray());
                Assert.Equal(2, servico.getUsuarioByTodos().Count);
            }
        }

        [Fact]
        public void Feriados_GravaLeEApaga()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoGeral();
                servico.setFeriado(25, 12, 2026, "Natal");
                Assert.Equal("Natal", servico.getFeriadoByData(25, 12, 2026).DESCRICAO);
                servico.deleteFeriado(25, 12, 2026);
                Assert.Null(servico.getFeriadoByData(25, 12, 2026));
            }
        }

        [Fact]
        public void RegistroBloqueado_BloqueiaEDesbloqueia()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoGeral();
                servico.setRegistroBloqueado(10, "IDPED", "ANA");
                Assert.Equal("ANA", servico.getRegistroBloqueadoByOrigem(10, "IDPED").CODUSUARIO);
                servico.deleteRegistroBloqueado(10, "IDPED");
                Assert.Null(servico.getRegistroBloqueadoByOrigem(10, "IDPED"));
            }
        }
    }
}
