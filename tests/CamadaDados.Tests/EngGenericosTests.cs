/*
 * Runs the generic procedure helpers and the fixed-name launch calls against a test ENG server,
 * checking first their return values and then the stored rows. Each test opens a ServidorEngTeste
 * in a using block and seeds data through the same classes a caller would use. The launch test
 * then reads the rows straight from the eng.db SQLite file in the server's folder to confirm what
 * was written.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace CamadaDados.Tests
{
    /// <summary>Chamadas genéricas (DGenericosConsulta, DGenericosEdicao) e os procedimentos de nome fixo (D3) contra o substituto do banco ENG.</summary>
    public class EngGenericosTests
    {
        [Fact]
        public void D3_Genericos_LeemTabelaEEscalar_AlteramUmaLinha_EDevolvemAMensagemDoServidor()
        {
            using (new ServidorEngTeste())
            {
                // The first client and the first project inserted get id 1, and the scalar lookup
                // and the Id_cliente below depend on that.
                new DEngGeral().InserirCliente(new DEngGeral { Nome_cliente = "Energia Beta" });
                new DEngGeral().InserirProjeto(new DEngGeral { Id_cliente = 1, Descricao = "LT Norte", Tipo = "LT" });
                var consulta = new DGenericosConsulta();
                var edicao = new DGenericosEdicao();

                // ParamStr1 is bound to the single named parameter "nome", and the scalar comes
                // back as an int: the id 1 of the client just inserted.
                int id = consulta.MetodoGenericoExecuteScalarSretI(new DGenericosConsulta { ParamStr1 = "Energia Beta" }, "spENG_ClientesBuscarIdPorNome", "nome");
                Assert.Equal(1, id);
                // ParamInt1 is bound to "id_cliente", and the DataTable that comes back holds the
                // one project seeded above.
                var projetos = consulta.MetodoGenericoBuscarI(new DGenericosConsulta { ParamInt1 = id }, "spENG_ListarProjetosCliente", "id_cliente");
                Assert.Equal("LT Norte", projetos.Rows.Cast<DataRow>().Single()["descricao"]);

                // With two names, the int value binds to the first ("id_cliente") and the string
                // to the second ("nome"). A changed row yields "OK".
                Assert.Equal("OK", edicao.MetodoGenericoExecuteNoQueryIS(new DGenericosEdicao { ParamInt1 = id, ParamStr1 = "Energia Gama" }, "spENG_Cliente_Alterar", "id_cliente", "nome"));
                // Looking up the new name returns the same id, so the procedure renamed the
                // existing row rather than adding a new one.
                Assert.Equal(id, consulta.MetodoGenericoExecuteScalarSretI(new DGenericosConsulta { ParamStr1 = "Energia Gama" }, "spENG_ClientesBuscarIdPorNome", "nome"));

                // Nenhuma linha alterada dá o texto de erro; um procedimento que não existe, a mensagem do servidor.
                Assert.Equal("Erro ao Executar o Comando Solicitado", edicao.MetodoGenericoExecuteNoQueryIS(new DGenericosEdicao { ParamInt1 = 99, ParamStr1 = "X" }, "spENG_Cliente_Alterar", "id_cliente", "nome"));
                // (o SqlException do Mono repete a mensagem numa segunda linha)
                Assert.StartsWith("Could not find stored procedure 'spENG_NaoExiste'.", edicao.MetodoGenericoExecuteNoQueryI(new DGenericosEdicao(), "spENG_NaoExiste", "id"));
            }
        }

        [Fact]
        public void D3_LancamentoFinanceiro_InseridoComIdNovo_EEditadoPorEle()
        {
            using (var servidor = new ServidorEngTeste())
            {
                var edicao = new DGenericosEdicao();
                // The launch fills five ints, five strings, one decimal and three dates. The
                // expected row below reads back the decimal, the second date and the second string
                // as valor, vencimento and cidade.
                var lancamento = new DGenericosEdicao
                {
                    ParamInt1 = 7, ParamInt2 = 3, ParamInt3 = 5, ParamInt4 = 1, ParamInt5 = 2,
                    ParamStr1 = "ABC1D23", ParamStr2 = "Cuiabá", ParamStr3 = "MT", ParamStr4 = "1234", ParamStr5 = "OC-9",
                    ParamDec1 = 1530.75m, ParamDt1 = new DateTime(2026, 3, 2), ParamDt2 = new DateTime(2026, 4, 1), ParamDt3 = new DateTime(2026, 3, 5, 14, 30, 0),
                };
                Assert.Equal("OK", edicao.InserirNF(lancamento));
                // O id vem do banco, não do valor que a chamada manda no parâmetro de saída.
                Assert.Equal(new object[] { 1L, 1530.75m, new DateTime(2026, 4, 1), "Cuiabá" }, Lancamentos(servidor).Single());

                // ParamInt6 carries the id the launch received on insert (1), so the edit targets
                // that row. Three other fields change, so each column's new value can be seen.
                lancamento.ParamInt6 = 1;
                lancamento.ParamDec1 = 1480.10m;
                lancamento.ParamDt2 = new DateTime(2026, 4, 15);
                lancamento.ParamStr2 = "Várzea Grande";
                Assert.Equal("OK", edicao.EditarNF(lancamento));
                Assert.Equal(new object[] { 1L, 1480.10m, new DateTime(2026, 4, 15), "Várzea Grande" }, Lancamentos(servidor).Single());
            }
        }

        /// <summary>
        /// Reads every launch row from eng.db through its own SQLite connection, apart from the
        /// classes under test. The Convert calls give each column a fixed type (long, decimal,
        /// DateTime), so the rows compare element by element with the expected object arrays.
        /// </summary>
        private static object[][] Lancamentos(ServidorEngTeste servidor)
        {
            using (var con = new SQLiteConnection("Data Source=" + Path.Combine(servidor.Pasta, "eng.db")))
            using (var cmd = new SQLiteCommand("SELECT idlancamento, valor, vencimento, cidade FROM LancFin_Lancamento", con))
            {
                con.Open();
                var linhas = new DataTable();
                linhas.Load(cmd.ExecuteReader());
                return linhas.Rows.Cast<DataRow>()
                    .Select(r => new object[] { Convert.ToInt64(r[0]), Convert.ToDecimal(r[1]), Convert.ToDateTime(r[2]), r[3] }).ToArray();
            }
        }
    }
}
