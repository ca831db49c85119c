/*
 * Exercises ServicoGeral, with each test opening its own BancoTeste in a using block and doing all
 * its work inside it. A test seeds rows through raw SQL via banco.Executar, with positional @p0,
 * @p1… arguments, or through a ConexaoEntity context, or just calls the service's insert methods.
 * It then reads the data back through the service, or through a new context, and asserts on the
 * result. The areas covered are auto-increment counters, the current date, users, holidays, record
 * locks, permissions and sessions, forms and modules with focus logs, notifications and tickets,
 * and companies with their parameters.
 */
using System;
using System.Linq;
using CamadaDados.DAO;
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
                // The counter starts at 41 for serie "1", so the first value the service hands out
                // is expected to be 42.
                banco.Executar("INSERT INTO AUTOINC (CODAUTOINC, VALORAUTOINC, CODSERIE) VALUES (@p0, @p1, @p2)", "IDPED", 41, "1");
                var servico = new ServicoGeral();

                // The sequence traced here is 41 stored, then 42 and 43 from setAutoInc, then 44
                // from updateAutoIncByCodSerie("1"). That shows both methods advance the same
                // stored counter.
                int primeiro = servico.setAutoInc("IDPED");
                Assert.Equal(42, primeiro);
                Assert.Equal(primeiro + 1, servico.setAutoInc("IDPED"));
                Assert.Equal(44, servico.updateAutoIncByCodSerie("1"));
                // An unknown counter name yields 0 rather than an exception, so callers must treat
                // 0 as "no counter".
                Assert.Equal(0, servico.setAutoInc("NAOEXISTE"));
            }
        }

        [Fact]
        public void DataAtual_VemDoServidor()
        {
            using (var banco = new BancoTeste())
            {
                // A two-second margin on each side absorbs the round trip, so this proves only
                // that the returned date is current.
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
                // The second argument is the active flag: ANA is active and BIA is not. The null
                // in ninth position is the sector id, as used with a real sector further down.
                servico.insertUsuario("ANA", true, "Ana", "x", "ana@exemplo", "1", "1", "1", null, false);
                servico.insertUsuario("BIA", false, "Bia", "x", "bia@exemplo", "2", "1", "1", null, false);

                Assert.Equal("Ana", servico.getUsuarioByCodUsuario("ANA").NOME);
                // Only ANA comes back as active, while getUsuarioByTodos still counts both users.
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
                // Holidays are keyed by day, month and year. After deleteFeriado, the same lookup
                // returns null instead of throwing.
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
                // A lock is keyed by the record id plus an origin string, here 10 and "IDPED".
                // Deleting it takes the same pair.
                servico.setRegistroBloqueado(10, "IDPED", "ANA");
                Assert.Equal("ANA", servico.getRegistroBloqueadoByOrigem(10, "IDPED").CODUSUARIO);
                servico.deleteRegistroBloqueado(10, "IDPED");
                Assert.Null(servico.getRegistroBloqueadoByOrigem(10, "IDPED"));
            }
        }
    
        [Fact]
        public void Usuarios_PermissaoSessaoELider()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoGeral();
                servico.insertPermissao(5, "Faturar", "Faturamento", 1);
                servico.insertUsuario("ANA", true, "Ana", "x", "ana@exemplo", "1", "1", "1", null, false);
                // The first argument of the permission methods scopes the grant: ANA holds
                // permission 5 under 1, and querying with 2 returns an empty list.
                servico.insertUsuarioPermissao(1, "ANA", 5, null, null);
                Assert.Equal(5, servico.getUsuarioPermissaoByCodUsuario(1, "ANA").Single().IDPERMISSAO);
                Assert.Empty(servico.getUsuarioPermissaoByCodUsuario(2, "ANA"));

                // Calling setUsuarioLogado twice for the same login and machine leaves one
                // session, now on company 2, rather than adding a second row.
                servico.setUsuarioLogado("ana.win", "MAC1", "ANA", 1);
                servico.setUsuarioLogado("ana.win", "MAC1", "ANA", 2);
                Assert.Equal(2, servico.getUsuarioLogado("ana.win", "MAC1").IDEMPRESA);
                // A different login on the same machine gets its own session, found by login plus
                // machine.
                servico.setUsuarioLogado("bia.win", "MAC1", "BIA", 1);
                Assert.Equal("BIA", servico.getUsuarioLogado("bia.win", "MAC1").CODUSUARIO);

                // The sector is saved first so that its generated IDSETOR exists when BIA is
                // linked to it. The leader query then reaches BIA through the sector's
                // CODUSUARIOLIDER "CHEFE".
                var contexto = ConexaoEntity.uNIPRODEntitiesModificacao;
                var setor = new SETOR { NOME = "Vendas", CODUSUARIOLIDER = "CHEFE" };
                contexto.SETORs.Add(setor);
                contexto.SaveChanges();
                servico.insertUsuario("BIA", true, "Bia", "x", "bia@exemplo", "2", "1", "1", setor.IDSETOR, false);
                Assert.Equal(new[] { "BIA" }, servico.getUsuarioByAtivoCodUsuarioLider("CHEFE").Select(u => u.CODUSUARIO).ToArray());
            }
        }

        [Fact]
        public void Formularios_ModulosELog()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoGeral();
                // insertModulo returns the new module id, which is then used to attach the form.
                int idModulo = servico.insertModulo("Comercial");
                servico.insertFormulario(5, "frmPedido", idModulo);
                Assert.Equal("frmPedido", servico.getFormularioByIdModulo(idModulo).Single().NOMEFORM);
                // The lookup succeeds with an upper-case form name and a lower-case module name,
                // so matching here does not depend on case.
                Assert.Equal("frmPedido", servico.getFormularioByNomeFormNomeModulo("FRMPEDIDO", "comercial").NOMEFORM);

                servico.setLogFoco("abriu", "c:\\", "frmPedido", "ANA", "10", "IDPED");
                // The focus log is stamped with the current time. A one-minute window around now
                // finds it, and a window two to three days back finds nothing.
                var log = servico.getLogFocoByPeriodo(DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1)).Single();
                Assert.Equal("frmPedido", log.FORMULARIO);
                Assert.Empty(servico.getLogFocoByPeriodo(DateTime.Now.AddDays(-3), DateTime.Now.AddDays(-2)));
                Assert.Single(servico.getLogFocoByDescricao("abriu", DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1)));

                // Once the module is deleted, the script listing of forms is empty, so the form
                // attached to it is gone as well.
                servico.deleteModuloByIdModulo(idModulo);
                Assert.Empty(servico.getFormularioScriptByTodos());

                // Sem nome de módulo vêm os formulários de todos os módulos.
                servico.insertFormulario(5, "frmOrdem", servico.insertModulo("Producao"));
                servico.insertFormulario(5, "frmNota", servico.insertModulo("Faturamento"));
                Assert.Equal(new[] { "frmNota", "frmOrdem" }, servico.getFormularioByNomeModulo(null).Select(f => f.NOMEFORM).OrderBy(f => f).ToArray());
            }
        }

        [Fact]
        public void Notificacao_EChamado_SaoGravados()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoGeral();
                servico.setNotificacao("Pedido liberado", "ANA", "BIA", new DateTime(2026, 12, 15), false);
                servico.insertChamado("ANA", new DateTime(2026, 12, 14), 1, 1, "Impressora parada");

                // A new context instance reads the notification and the ticket back, to check that
                // the service really stored them.
                var contexto = ConexaoEntity.criarInstanciaUNIPRODEntities();
                Assert.Equal("BIA", contexto.NOTIFICACAO.Single().CODUSUARIONOT);
                Assert.Equal("Impressora parada", contexto.CHAMADO.Single().MOTIVO);
            }
        }

        [Fact]
        public void Empresas_EParametros()
        {
            using (var banco = new BancoTeste())
            {
                var contexto = ConexaoEntity.uNIPRODEntitiesModificacao;
                // Company ids are set explicitly so that the later lookups can use 1 and 2.
                // Company 2 holds the ZZGPARAMS row with IDMOV 99 and the two time limits.
                contexto.EMPRESAs.Add(new EMPRESA { IDEMP = 1, NOME = "Matriz", ATIVO = true });
                contexto.EMPRESAs.Add(new EMPRESA { IDEMP = 2, NOME = "Filial", ATIVO = true });
                contexto.EMPRESAPERCFATURA.Add(new EMPRESAPERCFATURA { IDEMP = 1, IDSUBCATEGORIA = 7, PERCFATURA = 12.5m });
                contexto.ZZGPARAMS.Add(new ZZGPARAMS { IDPARAMS = 1, IDEMP = 2, IDMOV = 99, LIMITEHORATRANSP = new TimeSpan(17, 30, 0), LIMITEHORACASASOL = new TimeSpan(12, 0, 0) });
                contexto.SaveChanges();
                var servico = new ServicoGeral();

                // The companies are expected in the order Matriz then Filial.
                Assert.Equal(new[] { "Matriz", "Filial" }, servico.getEmpresaByTodas().Select(e => e.NOME).ToArray());
                Assert.Equal("Filial", servico.getEmpresaByIdEmp(2).NOME);
                Assert.Equal(12.5m, servico.scalarEmpresaPercFaturaByEmpSubCat(1, 7));
                // Company 2 has no percentage row for subcategory 7, so the scalar is null, not 0.
                Assert.Null(servico.scalarEmpresaPercFaturaByEmpSubCat(2, 7));
                Assert.Equal(99, servico.getParamsByIdEmp(2).IDMOV);
                Assert.Equal(new TimeSpan(17, 30, 0), servico.scalarParamsLimiteHoraTranspByIdEmp(2));
                Assert.Equal(new TimeSpan(12, 0, 0), servico.scalarParamsLimiteHoraCasaSolByIdEmp(2));
            }
        }
    }
}
