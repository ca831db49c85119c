/*
 * Exercises the ENG client, project and tower-import classes as a caller would: rows go in through
 * DEngGeral, DEngImport_Dados and DEngImport_Componentes, then come back out through
 * DEngConsultas. Each test runs in its own ServidorEngTeste scope and relies on ids starting at 1
 * there. Both tower tests share ImportarTorres, and its seed data drives every count, per-position
 * total and shipment difference checked. Changing one seeded value therefore shifts several
 * expected numbers at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace CamadaDados.Tests
{
    /// <summary>Classes ENG (D1, D2) contra o substituto do banco ENG, como um chamador as usa.</summary>
    public class EngTests
    {
        /// <summary>
        /// Returns the column's values as strings in row order, so the assertions that use it also
        /// check the order of the query's rows.
        /// </summary>
        private static List<string> Coluna(DataTable t, string coluna) =>
            t.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[coluna])).ToList();

        /// <summary>
        /// Keys each row by its posicao column. ToDictionary throws on a repeated position, so
        /// every query checked with this helper must return one row per position.
        /// </summary>
        private static Dictionary<string, int> PorPosicao(DataTable t, string coluna) =>
            t.Rows.Cast<DataRow>().ToDictionary(r => (string)r["posicao"], r => Convert.ToInt32(r[coluna]));

        [Fact]
        public void D1_ClientesEProjeto_InseridosListadosEAchadosPorNome()
        {
            using (new ServidorEngTeste())
            {
                var geral = new DEngGeral();
                Assert.Equal("OK", geral.InserirCliente(new DEngGeral { Nome_cliente = "Energia Beta" }));
                Assert.Equal("OK", geral.InserirCliente(new DEngGeral { Nome_cliente = "Construtora Alfa" }));

                var consultas = new DEngConsultas();
                var clientes = consultas.ListarClientes(new DEngConsultas());
                // Names come back in alphabetical order, not in insertion order.
                Assert.Equal(new[] { "Construtora Alfa", "Energia Beta" }, Coluna(clientes, "nome"));
                Assert.Equal(Coluna(clientes, "nome"), Coluna(consultas.GetCliente(), "nome"));
                int idBeta = consultas.IdClientePorNome(new DEngConsultas { Nome_cliente = "Energia Beta" });
                // Row 1 of the sorted list is Energia Beta, so its id is the one the name lookup
                // must return.
                Assert.Equal(Convert.ToInt32(clientes.Rows[1]["id_cliente"]), idBeta);

                Assert.Equal("OK", geral.InserirProjeto(new DEngGeral { Id_cliente = idBeta, Descricao = "LT 500 kV Norte", Tipo = "LT", Extensao = "120 km" }));
                // The project is found by a fragment of its description ("500 kV"), even though
                // the model field filled is Nome_cliente.
                var projeto = consultas.BuscarProjetoPorNome(new DEngConsultas { Nome_cliente = "500 kV" }).Rows.Cast<DataRow>().Single();
                Assert.Equal("LT 500 kV Norte", projeto["descricao"]);
                Assert.Equal(idBeta, Convert.ToInt32(projeto["id_cliente"]));
                Assert.Single(consultas.ListarProjetosCliente(new DEngConsultas { Id_cliente = idBeta }).Rows);
                // Lowercase "alfa" matches "Construtora Alfa", so this search matches part of the
                // name regardless of case.
                Assert.Equal(new[] { "Construtora Alfa" }, Coluna(consultas.BuscarClientePorNome(new DEngConsultas { Nome_cliente = "alfa" }), "nome"));

                // Nome desconhecido: tabela vazia (não nula) e id 0; um id que não existe não é alterado.
                var nenhum = consultas.BuscarClientePorNome(new DEngConsultas { Nome_cliente = "Gama" });
                Assert.NotNull(nenhum);
                Assert.Empty(nenhum.Rows);
                Assert.Equal(0, consultas.IdClientePorNome(new DEngConsultas { Nome_cliente = "Gama" }));
                Assert.Equal("O Registro não foi alterado", geral.AlterarCliente(new DEngGeral { Id_cliente = 99, Nome_cliente = "Gama" }));
            }
        }

        [Fact]
        public void D1_AlterarProjetoECliente_MudamSoOQueNomeiam_EAcessoDoUsuarioRegravado()
        {
            using (new ServidorEngTeste())
            {
                var geral = new DEngGeral();
                var consultas = new DEngConsultas();
                geral.InserirCliente(new DEngGeral { Nome_cliente = "Energia Beta" });
                // The assertions below assume client 1 and projects 1 and 2 in this fresh
                // database.
                geral.InserirProjeto(new DEngGeral { Id_cliente = 1, Descricao = "LT Norte", Tipo = "LT" });
                geral.InserirProjeto(new DEngGeral { Id_cliente = 1, Descricao = "LT Sul", Tipo = "LT" });

                // AlterarProjeto altera o projeto do id, não insere outro.
                Assert.Equal("OK", geral.AlterarProjeto(new DEngGeral { Id_projeto = 2, Id_cliente = 1, Descricao = "LT Sul II", Tipo = "SE" }));
                // There are still two projects, and project 2 now carries the new description.
                Assert.Equal(new[] { "LT Norte", "LT Sul II" }, Coluna(consultas.ListarProjetos(new DEngConsultas()), "descricao"));
                Assert.Equal("OK", geral.AlterarCliente(new DEngGeral { Id_cliente = 1, Nome_cliente = "Energia Gama" }));
                Assert.Equal(1, consultas.IdClientePorNome(new DEngConsultas { Nome_cliente = "Energia Gama" }));

                // Writing the access record for the same user and machine on two different
                // projects succeeds both times.
                Assert.Equal("OK", geral.AtualizarProjetoHist(new DEngGeral { User_id = 5, User_Maq = "ENG-01", Id_projeto = 1 }));
                Assert.Equal("OK", geral.AtualizarProjetoHist(new DEngGeral { User_id = 5, User_Maq = "ENG-01", Id_projeto = 2 }));
            }
        }

        /// <summary>
        /// Seeds project 7 with three structures (E01 and E02 of type SA, E03 of type AT), the SA
        /// components plus one AT component, and two shipments, R1 and R2, of SA positions. For SA
        /// this gives one head per tower, T_comum 1 + 2 = 3, PS 0 + 1 = 1, PI 1 + 1 = 2 and stubs 4
        /// + 4 = 8. It also gives EXT3 once per tower, PE1 three times and PE2 five times (one on
        /// E01, four on E02).
        /// </summary>
        private static void ImportarTorres()
        {
            var agora = DateTime.Now;
            var dados = new DEngImport_Dados();
            // Builds one tower row. The four trailing strings fill the leg columns Pea to Ped in
            // order, and Cabeca, Pi_comum and Stub are fixed at 1, 1 and 4.
            DEngImport_Dados Torre(string estrutura, string tipo, int tComum, int psComum, string ext1, string ext2, params string[] pes) =>
                new DEngImport_Dados { Id_projeto = 7, Estrutura = estrutura, Cod_tipotorre = tipo, Cabeca = 1, T_comum = tComum, Ps_comum = psComum,
                    Pi_comum = 1, Stub = 4, Ext1 = ext1, Ext2 = ext2, Pea = pes[0], Peb = pes[1], Pec = pes[2], Ped = pes[3], Dt_criacao = agora, Dt_modificacao = agora };
            Assert.Equal("OK", dados.Inserir(Torre("E01", "SA", 1, 0, "EXT3", null, "PE1", "PE1", "PE2", "PE1")));
            Assert.Equal("OK", dados.Inserir(Torre("E02", "SA", 2, 1, "EXT3", "EXT6", "PE2", "PE2", "PE2", "PE2")));
            Assert.Equal("OK", dados.Inserir(Torre("E03", "AT", 1, 1, "EXT3", null, "PE2", "PE2", "PE2", "PE2")));

            var componentes = new DEngImport_Componentes();
            // Each component row's Peso_t is its quantity times its unit weight. The AT head
            // (quantity 7) must not show up in the SA totals.
            foreach (var (tipo, posicao, componente, qtd, peso) in new[] {
                ("SA", "101", "CABECA", 2, 3.5m), ("SA", "201", "T_COMUM", 4, 1.25m), ("SA", "501", "STUB", 1, 10m),
                ("SA", "301", "EXT3", 5, 1m), ("SA", "601", "PE2", 3, 2m), ("SA", "602", "PE1", 2, 2m), ("AT", "101", "CABECA", 7, 3.5m) })
                Assert.Equal("OK", componentes.Inserir(new DEngImport_Componentes { Id_projeto = 7, Cod_tipotorre = tipo, Posicao = posicao, Cod_componente = componente,
                    Quantidade = qtd, Peso_u = peso, Peso_t = qtd * peso, Material = "ASTM A572", Dt_criacao = agora, Dt_modificacao = agora }));

            // R1 ships 4 of position 101 and 10 of 201; R2 ships 2 of 201 and 15 of 601.
            foreach (var (romaneio, posicao, qtd, peso) in new[] { ("R1", "101", 4, 14m), ("R1", "201", 10, 12.5m), ("R2", "201", 2, 2.5m), ("R2", "601", 15, 30m) })
                Assert.Equal("OK", dados.Set_Romaneio(new DEngImport_Dados { Cod_Romaneio = romaneio, Id_projeto = 7, Cod_tipotorre = "SA", Posicao = posicao,
                    Quantidade = qtd, Peso = peso, Dt_criacao = agora, Dt_modificacao = agora }));
        }

        [Fact]
        public void D2_TorresEComponentesImportados_DaoTotaisContagensEComparacaoDeRomaneios()
        {
            using (new ServidorEngTeste())
            {
                ImportarTorres();
                var c = new DEngConsultas();
                var sa = new DEngConsultas { Id_projeto = 7, Cod_tipotorre = "SA" };

                // The expected counts follow the seed: two SA towers, one head each, T_comum 1 +
                // 2, PS 0 + 1, PI 1 + 1 and stubs 4 + 4.
                Assert.Equal(new[] { 2, 2, 3, 1, 2, 8 }, new[] { c.ContagemTipoTorre(sa), c.ContagemCabeca(sa), c.ContagemTComum(sa), c.ContagemPSComum(sa), c.ContagemPIComum(sa), c.ContagemStub(sa) });
                // EXT3 appears once on each SA tower; the EXT6 on E02 is not counted.
                Assert.Equal(2, c.ContagemExtPe(new DEngConsultas { Id_projeto = 7, Cod_tipotorre = "SA", Cod_componente = "EXT3" }));
                // PE2 is on one leg of E01 and on all four legs of E02: 1 + 4 = 5.
                Assert.Equal(5, c.ContagemPes(new DEngConsultas { Id_projeto = 7, Cod_tipotorre = "SA", Cod_componente = "PE2" }));

                // Quantidade da posição no componente x vezes que as torres do tipo usam o componente.
                var cabeca = c.ListarPosicoesPorTipoTorreCABECA(sa);
                // Position 101 is the head: quantity 2 per head times 2 heads gives 4, and the
                // weight is 4 × 3.5 = 14.
                Assert.Equal(new Dictionary<string, int> { ["101"] = 4 }, PorPosicao(cabeca, "qtd_total"));
                Assert.Equal(14.0, Convert.ToDouble(cabeca.Rows[0]["peso_total"]), 6);
                // 201 is 4 × 3 T_comum = 12, 301 is 5 × 2 EXT3 = 10, 501 is 1 × 8 stubs = 8, 601
                // is 3 × 5 PE2 = 15 and 602 is 2 × 3 PE1 = 6.
                Assert.Equal(new Dictionary<string, int> { ["101"] = 4, ["201"] = 12, ["301"] = 10, ["501"] = 8, ["601"] = 15, ["602"] = 6 },
                    PorPosicao(c.ListarPosicoesPorTipoTorreTODOS(sa), "qtd_total"));
                Assert.Equal(new Dictionary<string, int> { ["601"] = 15 },
                    PorPosicao(c.ListarPosicoesPorTipoTorreEXT_PE(new DEngConsultas { Id_projeto = 7, Cod_tipotorre = "SA", Cod_componente = "PE2" }), "qtd_total"));
                // For structure E02 alone: 2 × 1 head, 4 × 2 T_comum, 5 × 1 EXT3, 1 × 4 stubs and
                // 3 × 4 PE2. E02 has no PE1, so position 602 is absent.
                Assert.Equal(new Dictionary<string, int> { ["101"] = 2, ["201"] = 8, ["301"] = 5, ["501"] = 4, ["601"] = 12 },
                    PorPosicao(c.ListarPosicoesPorEstruturaTODOS(new DEngConsultas { Id_projeto = 7, Estrutura = "E02" }), "qtd_total"));

                Assert.Equal(new[] { "R1", "R2" }, Coluna(c.GetRomaneios(sa), "cod_romaneio"));
                // The difference is the required total minus what R1 shipped: 101 is 4 − 4 = 0 and
                // 201 is 12 − 10 = 2. Positions that R1 did not ship keep their full totals.
                Assert.Equal(new Dictionary<string, int> { ["101"] = 0, ["201"] = 2, ["301"] = 10, ["501"] = 8, ["601"] = 15, ["602"] = 6 },
                    PorPosicao(c.ConsultaRomaneios(new DEngConsultas { Id_projeto = 7, Cod_tipotorre = "SA", Cod_Romaneio = "R1" }), "diferenca"));
                // Across both shipments, 201 is 12 − 10 − 2 = 0 and 601 is 15 − 15 = 0.
                Assert.Equal(new Dictionary<string, int> { ["101"] = 0, ["201"] = 0, ["301"] = 10, ["501"] = 8, ["601"] = 0, ["602"] = 6 },
                    PorPosicao(c.ConsultaRomaneios_TODOS(sa), "diferenca"));
            }
        }

        [Fact]
        public void D2_ErroDoBancoVoltaComoMensagem_EExcluirPosicoesSoContaQuandoHaPosicoes()
        {
            using (new ServidorEngTeste())
            {
                ImportarTorres();
                var c = new DEngConsultas();
                var sa = new DEngConsultas { Id_projeto = 7, Cod_tipotorre = "SA" };

                // Sem tipo de torre o banco recusa a linha: a mensagem volta no lugar de "OK" e nada entra.
                var resp = new DEngImport_Dados().Inserir(new DEngImport_Dados { Id_projeto = 7, Estrutura = "E04", Dt_criacao = DateTime.Now, Dt_modificacao = DateTime.Now });
                // The error text names the missing cod_tipo_torre column, and the structure list
                // below shows that no E04 was added.
                Assert.Contains("cod_tipo_torre", resp);
                Assert.Equal(new[] { "E01", "E02", "E03" }, Coluna(c.GetEstruturas(new DEngConsultas { Id_projeto = 7 }), "estrutura"));

                var geral = new DEngGeral();
                var pe2 = new DEngGeral { Id_projeto = 7, Cod_tipotorre = "SA", Cod_componente = "PE2" };
                // The first delete removes position 601 (PE2 for SA) and returns "OK". A repeat
                // finds nothing and returns the not-deleted message.
                Assert.Equal("OK", geral.ExcluirPosicoesTipoEComp(pe2));
                Assert.Equal("O Registro não foi excluído", geral.ExcluirPosicoesTipoEComp(pe2));
                Assert.DoesNotContain("601", PorPosicao(c.ListarPosicoesPorTipoTorreTODOS(sa), "qtd_total").Keys);
            }
        }
    }
}
