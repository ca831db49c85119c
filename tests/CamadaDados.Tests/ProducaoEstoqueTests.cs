/*
 * Tests for ServicoProducao and ServicoFormsPadrao, each run against a fresh BancoTeste opened in
 * a using block. Every test seeds rows with raw SQL through banco.Executar, whose values bind in
 * order to @p0, @p1 and so on. It then calls service methods and checks the rows, counts and
 * computed values they return. Some helpers insert through the service, so the test gets back the
 * id the service assigned; others write SQL with ids the test chooses. The services take no
 * arguments yet see rows written through banco, even when created before the seeding, so both
 * reach the same database while the block is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using CamadaDados.Servicos;
using Xunit;

namespace CamadaDados.Tests
{
    public partial class ProducaoEstoqueTests
    {
        #region Auxiliares

        /// <summary>
        /// Cadastro mínimo de produto: classes 1 (personalizado) e 2 (balcão, padrão), categorias 1 (sacolas),
        /// 2 (papel, insumo de papel) e 3 (caixa, insumo de caixa), subcategorias 1 (ativa), 2 (inativa) e 3 (bobina),
        /// papel 1 com gramatura 1, unidade UN, forma fiscal 00 e o produto 100 (bobina de papel, código reduzido 500).
        /// </summary>
        private static void InserirCadastroProduto(BancoTeste banco)
        {
            // Class 1 is neither counter nor default, and class 2 is both. Later tests rely on
            // class 2 being the default class in the C12 search and on class 1 being the only
            // non-counter class in the app listing.
            banco.Executar("INSERT INTO PRODCLASSE (IDCLASSE, DESCRICAO, ATIVO, ISBALCAO, ISCOMERCIAL, ISPADRAO, ISREVENDA) VALUES (@p0, @p1, 1, @p2, 1, @p3, 0)", 1, "Personalizado", false, false);
            banco.Executar("INSERT INTO PRODCLASSE (IDCLASSE, DESCRICAO, ATIVO, ISBALCAO, ISCOMERCIAL, ISPADRAO, ISREVENDA) VALUES (@p0, @p1, 1, @p2, 1, @p3, 0)", 2, "Balcão", true, true);
            // Category 2 carries the paper-input flag and category 3 the box-input flag; the R2
            // input queries select products by these flags.
            banco.Executar("INSERT INTO PRODCATEGORIA (IDCATEGORIA, DESCRICAO, ATIVO, ISINSUMOCAIXA, ISINSUMOPAPEL, ISCONFERENCIAVOLUME) VALUES (@p0, @p1, 1, @p2, @p3, 0)", 1, "Sacolas", false, false);
            banco.Executar("INSERT INTO PRODCATEGORIA (IDCATEGORIA, DESCRICAO, ATIVO, ISINSUMOCAIXA, ISINSUMOPAPEL, ISCONFERENCIAVOLUME) VALUES (@p0, @p1, 1, @p2, @p3, 0)", 2, "Papel", false, true);
            banco.Executar("INSERT INTO PRODCATEGORIA (IDCATEGORIA, DESCRICAO, ATIVO, ISINSUMOCAIXA, ISINSUMOPAPEL, ISCONFERENCIAVOLUME) VALUES (@p0, @p1, 1, @p2, @p3, 0)", 3, "Caixa", true, false);
            // Subcategory 2 is inactive so the filter tests can show that its products vanish.
            // Subcategory 3 is the reel subcategory under category 2, where reel product 100 sits.
            banco.Executar("INSERT INTO PRODSUBCATEGORIA (IDSUBCATEGORIA, IDCATEGORIA, DESCRICAO, ATIVO, ISBOBINA) VALUES (@p0, 1, @p1, @p2, @p3)", 1, "Sacola kraft", true, false);
            banco.Executar("INSERT INTO PRODSUBCATEGORIA (IDSUBCATEGORIA, IDCATEGORIA, DESCRICAO, ATIVO, ISBOBINA) VALUES (@p0, 1, @p1, @p2, @p3)", 2, "Sacola antiga", false, false);
            banco.Executar("INSERT INTO PRODSUBCATEGORIA (IDSUBCATEGORIA, IDCATEGORIA, DESCRICAO, ATIVO, ISBOBINA) VALUES (@p0, 2, @p1, @p2, @p3)", 3, "Bobina", true, true);
            banco.Executar("INSERT INTO PRODPAPEL (IDPAPEL, DESCRICAO, ATIVO) VALUES (@p0, @p1, 1)", 1, "Kraft");
            // Grammage 1 ties paper 1 to weight 80 under the description that R2, R3 and R7 read
            // back.
            banco.Executar("INSERT INTO PRODPAPELGRAMATURA (IDPAPELGRAMATURA, IDPAPEL, GRAMATURA, DESCRICAO, ATIVO) VALUES (@p0, @p1, @p2, @p3, 1)", 1, 1, 80, "Kraft 80");
            // InserirProdutoSql writes the literal codes 'UN' and '00' into every product, so
            // these rows are what the unit and fiscal-form lookups in R2 resolve to.
            banco.Executar("INSERT INTO PRODUND (CODUND, DESCRICAO) VALUES (@p0, @p1)", "UN", "Unidade");
            banco.Executar("INSERT INTO PRODFORMAFISCAL (CODFORMAFISCAL, DESCRICAO) VALUES (@p0, @p1)", "00", "Mercadoria");
            // Product 100 is the reel, with no class and reduced code 500. InserirSacola names 100
            // as the input of every sack, so sack searches report this product's name as their
            // paper input.
            InserirProdutoSql(banco, 100, "Bobina kraft 80", 2, 3, classe: null, ativo: true, codReduzido: "500");
        }

        private static void InserirProdutoSql(BancoTeste banco, int idProd, string nome, int? idCategoria, int? idSubCategoria, int? classe, bool ativo,
            string codReduzido = null, decimal? altura = null, decimal? largura = null, int? idPapel = null, decimal? pesoLiquido = null, int? idPapelGramatura = null)
        {
            // @p0 is used twice, so IDPRODCOV always equals IDPROD. Unit and fiscal form are fixed
            // literals, and ISFATURAFRANQUIA is always 0.
            banco.Executar("INSERT INTO PRODUTO (IDPROD, IDPRODCOV, NOMEFANTASIA, ATIVO, IDCATEGORIA, IDSUBCATEGORIA, IDCLASSE, CODUND, CODFORMAFISCAL, CODREDUZIDO, ISFATURAFRANQUIA, ALTURA, LARGURA, IDPAPEL, PESOLIQUIDO, IDPAPELGRAMATURA) " +
                "VALUES (@p0, @p0, @p1, @p2, @p3, @p4, @p5, 'UN', '00', @p6, 0, @p7, @p8, @p9, @p10, @p11)",
                idProd, nome, ativo, idCategoria, idSubCategoria, classe, codReduzido, altura, largura, idPapel, pesoLiquido, idPapelGramatura);
        }

        /// <summary>Sacola de classe 1, papel 1, 30 x 20, subcategoria 1, feita da bobina 100.</summary>
        private static int InserirSacola(ServicoProducao servico, string nome, int idSubCategoria = 1, bool ativo = true)
        {
            // Every sack has the same sizes, paper, grammage and input reel 100. Only the name,
            // subcategory and active flag vary, so the filter tests tell sacks apart by those
            // alone. The return value is the id the service assigned.
            return servico.insertProduto(nome, nome + " impressa", ativo, 100m, 0.01m, 0.008m, 30m, 20m, 80, 1, idSubCategoria, 1, null, null, 1,
                1, 100, null, "UN", 1, "00", "48192000", true, "ANA", new DateTime(2024, 1, 10), false, 500m, "SAC-" + nome, null, false, null, null, null);
        }

        /// <summary>
        /// Creates an order through the service for quantity 1000 with fixed dates and texts. Only
        /// product, edition, status, start date and line vary, and the status may be null.
        /// </summary>
        private static int InserirOrdem(ServicoProducao servico, int idProd, int idEdicao, int? idStatusOrdem, DateTime? dataInicio = null, int? idLinha = null)
        {
            // The positional arguments sit at the same places as in the direct insertOrdemProducao
            // call in the R3 report test, which is how that test sets its own line and unit value.
            return servico.insertOrdemProducao(1, idProd, idEdicao, idLinha, new DateTime(2024, 3, 1), null, dataInicio, null, "01:00", null, 1000m, null, null, null,
                "P10", null, null, null, null, null, "ANA", null, idStatusOrdem, null, null);
        }

        /// <summary>
        /// NUMEROPED is "P" plus the id, so order 10 reads back as "P10". The status defaults to
        /// "A", and R7 passes "C" for a cancelled order.
        /// </summary>
        private static void InserirPedidoSql(BancoTeste banco, int idPed, int idEmp, int? idCliente, string codStatusMov = "A")
        {
            banco.Executar("INSERT INTO PEDIDO (IDPED, IDEMP, IDCLIENTE, NUMEROPED, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDNAT, IDTIPOMOV, SERIE) VALUES (@p0, @p1, @p2, @p3, '00', @p4, 'ANA', 1, 1, '1')",
                idPed, idEmp, idCliente, "P" + idPed, codStatusMov);
        }

        /// <summary>
        /// Items are stored with ISBALCAO 0 and zero money values. R7 reads status "J" as in
        /// production and "G" as design, and takes the quantity still to make as QUANTIDADE minus
        /// QUANTPRODUZIDA.
        /// </summary>
        private static void InserirPedidoItemSql(BancoTeste banco, int idPed, int idSeqItem, int idProd, int idEdicao, string codStatusProd, decimal quantidade, decimal quantProduzida)
        {
            banco.Executar("INSERT INTO PEDIDOITEM (IDPED, IDSEQITEM, IDEMP, IDPROD, IDEDICAO, IDNAT, ISBALCAO, CODSTATUSPROD, QUANTIDADE, QUANTPRODUZIDA, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO) " +
                "VALUES (@p0, @p1, 1, @p2, @p3, 1, 0, @p4, @p5, @p6, 0, 0, 0)", idPed, idSeqItem, idProd, idEdicao, codStatusProd, quantidade, quantProduzida);
        }

        private static void InserirClienteSql(BancoTeste banco, int idCliente, string nome)
        {
            // @p1 fills both name columns, so the fantasy name the reports show equals the given
            // name.
            banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOMEFANTASIA, NOME, CODUSUARIOCRIACAO, IDCLIENTEALVO, ATIVO) VALUES (@p0, @p1, @p1, 'ANA', '', 1)", idCliente, nome);
        }

        /// <summary>
        /// The optional file code and logo flag only matter to the C12 edition queries, which
        /// filter on them.
        /// </summary>
        private static void InserirEdicaoSql(BancoTeste banco, int idEdicao, string descricao, bool ativo = true, int? codArquivo = null, bool isLogo = false)
        {
            banco.Executar("INSERT INTO EDICAO (IDEDICAO, DESCRICAO, ATIVO, CODARQUIVO, ISLOGO) VALUES (@p0, @p1, @p2, @p3, @p4)", idEdicao, descricao, ativo, codArquivo, isLogo);
        }

        #endregion

        #region R1 Centros de custo e locais de estoque

        /// <summary>
        /// Lists only the active cost centers. Looking up an unknown stock location gives null
        /// rather than throwing.
        /// </summary>
        [Fact]
        public void R1_CentrosDeCustoAtivosELocaisDeEstoque()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO CENTROCUSTO (IDCENTROCUSTO, DESCRICAO, ATIVO) VALUES (@p0, @p1, @p2)", 1, "Impressão", true);
                banco.Executar("INSERT INTO CENTROCUSTO (IDCENTROCUSTO, DESCRICAO, ATIVO) VALUES (@p0, @p1, @p2)", 2, "Desativado", false);
                banco.Executar("INSERT INTO LOCALESTOQUE (IDLOCALESTOQUE, DESCRICAO) VALUES (@p0, @p1)", 3, "Fábrica");
                banco.Executar("INSERT INTO LOCALESTOQUE (IDLOCALESTOQUE, DESCRICAO) VALUES (@p0, @p1)", 4, "Expedição");
                var servico = new ServicoProducao();

                Assert.Equal(new[] { "Impressão" }, servico.getCentroCustoByTodasAtivo().Select(c => c.DESCRICAO).ToArray());
                // The locations are sorted before comparing because the service's return order is
                // not being checked here.
                Assert.Equal(new[] { 3, 4 }, servico.getLocalEstoqueByTodos().Select(l => l.IDLOCALESTOQUE).OrderBy(i => i).ToArray());
                Assert.Equal("Expedição", servico.getLocalEstoqueByIdLocalEstoque(4).DESCRICAO);
                // Id 9 was never inserted, so the service answers with null.
                Assert.Null(servico.getLocalEstoqueByIdLocalEstoque(9));
            }
        }

        #endregion

        #region R2 Produtos e classificação

        /// <summary>
        /// Inserts one sack through the service and reads it back through the related, search and
        /// reduced-code queries, then checks the catalog lookups.
        /// </summary>
        [Fact]
        public void R2_Produto_InseridoEPesquisadoComSuasTabelas()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                var servico = new ServicoProducao();

                int idProd = InserirSacola(servico, "Sacola");

                // Even with a null table list, the returned row carries filled class, paper,
                // grammage, subcategory and unit objects, as the following asserts show.
                var rel = servico.getProdutoRelByDiversos(1, 1, 30m, 20m, -1, 1, null).Single();
                Assert.Equal(idProd, rel.IDPROD);
                Assert.Equal("Personalizado", rel.BD_ProdClasse.DESCRICAO);
                Assert.Equal("Kraft", rel.BD_ProdPapel.DESCRICAO);
                Assert.Equal("Kraft 80", rel.BD_ProdPapelGramatura.DESCRICAO);
                Assert.Equal("Sacola kraft", rel.BD_ProdSubCategoria.DESCRICAO);
                Assert.Equal("Unidade", rel.BD_ProdUnd.DESCRICAO);

                var pesq = servico.getProdutoScriptPesqByDiversos(1, -1, -1, -1, -1, -1).Single();
                // The search row takes the input's name from product 100, the reel InserirSacola
                // names as input.
                Assert.Equal("Bobina kraft 80", pesq.NOMEPAPELINSUMO);
                Assert.Equal("Sacolas", pesq.DESCCATEGORIA);
                // The unfiltered search counts 2: reel 100 from the catalog and the new sack.
                Assert.Equal(2, servico.getProdutoScriptPesqByTodos().Count);
                Assert.Equal(idProd, servico.getProdutoByCodReduzido(rel.CODREDUZIDO).IDPROD);

                // Compared without sorting, so this expects the two active classes in insertion
                // order.
                Assert.Equal(new[] { "Personalizado", "Balcão" }, servico.getProdClasseByTodasAtiva().Select(c => c.DESCRICAO).ToArray());
                Assert.Equal(new[] { 1 }, servico.getPapelGramaturaByIdPapel(1).Select(g => g.IDPAPELGRAMATURA).ToArray());
                // Subcategory 2 is inactive and drops out; 1 and 3 remain.
                Assert.Equal(new[] { 1, 3 }, servico.getProdSubCategoriaByTodasAtiva().Select(s => s.IDSUBCATEGORIA).OrderBy(i => i).ToArray());
                Assert.Equal("Mercadoria", servico.getFormaFiscalByTodas().Single().DESCRICAO);
            }
        }

        /// <summary>
        /// New product ids and reduced codes are the current numeric maximum plus one.
        /// </summary>
        [Fact]
        public void R2_Produto_NovoIdECodigoReduzidoSeguemOMaior()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoProducao();
                // This sack goes in before the catalog exists. The next insert therefore sees
                // products 1, 100 and 150 in the table.
                Assert.Equal(1, InserirSacola(servico, "Primeira"));   // tabela vazia: o primeiro produto é o 1
                InserirCadastroProduto(banco);
                // Product 150 carries reduced code 900, the highest reduced code so far.
                InserirProdutoSql(banco, 150, "Outro", 1, 1, 1, true, codReduzido: "900");

                int idProd = InserirSacola(servico, "Sacola");

                // 151 is the largest id, 150, plus one.
                Assert.Equal(151, idProd);
                var produto = servico.getProdutoByIdProd(idProd);
                // The largest reduced code, 900, plus one gives "901", stored as text.
                Assert.Equal("901", produto.CODREDUZIDO);
                Assert.Equal(151, produto.IDPRODCOV);
                // The input recorded for the new sack is reel 100, as InserirSacola passed it.
                Assert.Equal(100, servico.scalarProdutoIdProdInsumoByIdProd(idProd));

                // "1000" vem antes de "901" como texto, mas é o maior código.
                InserirProdutoSql(banco, 160, "Mil", 1, 1, 1, true, codReduzido: "1000");
                // The numeric maximum 1000 plus one gives "1001". A maximum taken over the text
                // would pick "901" and give "902".
                Assert.Equal("1001", servico.getProdutoByIdProd(InserirSacola(servico, "Depois")).CODREDUZIDO);
            }
        }

        /// <summary>
        /// Checks which argument values switch each search filter on and off.
        /// </summary>
        [Fact]
        public void R2_Produto_FiltrosDaPesquisa()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                var servico = new ServicoProducao();
                // Three sacks: one active, one inactive, and one active but in the inactive
                // subcategory 2.
                int ativa = InserirSacola(servico, "Ativa");
                int inativa = InserirSacola(servico, "Inativa", ativo: false);
                InserirSacola(servico, "SubcategoriaInativa", idSubCategoria: 2);

                // -1 desliga o filtro; a subcategoria inativa some sempre.
                Assert.Equal(new[] { ativa, inativa }, servico.getProdutoRelByDiversos(1, -1, -1, -1, -1, -1, new List<RL_Produto.TABELAS>()).Select(p => p.IDPROD).OrderBy(i => i).ToArray());
                // A 1 in the sixth position keeps only active products, so the inactive sack drops
                // out as well.
                Assert.Equal(new[] { ativa }, servico.getProdutoRelByDiversos(1, -1, -1, -1, -1, 1, new List<RL_Produto.TABELAS>()).Select(p => p.IDPROD).ToArray());
                // A 0 in the sixth position selects inactive products. The third and fourth values
                // match the sacks' 30 by 20 size, so only the inactive sack is returned.
                Assert.Equal(new[] { inativa }, servico.getProdutoScriptPesqByDiversos(-1, 1, 30m, 20m, 1, 0).Select(p => p.IDPROD).ToArray());
                // No sack has 31 in the third position, so the search is empty.
                Assert.Empty(servico.getProdutoScriptPesqByDiversos(-1, -1, 31m, -1, -1, -1));
                // Matching 20 in the fourth position with the active filter returns only the
                // active sack. The subcategory-2 sack stays out here too.
                Assert.Equal(new[] { ativa }, servico.getProdutoScriptEdicaoByDiversos(1, -1, -1, 20m, -1, 1).Select(p => p.IDPROD).ToArray());
            }
        }

        /// <summary>
        /// Covers the paper-input and box-input listings and the lookup of a box by its input and
        /// exclusive company.
        /// </summary>
        [Fact]
        public void R2_Produto_InsumosDePapelECaixa()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                // Product 101 is an inactive reel in the reel subcategory. It shows up only in the
                // list of old paper inputs.
                InserirProdutoSql(banco, 101, "Bobina antiga", 2, 3, null, false);
                // Box 102 is in category 3 and has no subcategory.
                InserirProdutoSql(banco, 102, "Caixa 40", 3, null, null, true);
                // Links box 102 to input 100 and to exclusive company 2, which the next two
                // lookups test.
                banco.Executar("UPDATE PRODUTO SET IDPRODINSULMO = 100, IDEMPEXCLUSIVO = 2 WHERE IDPROD = 102");
                var servico = new ServicoProducao();

                Assert.Equal(new[] { 100 }, servico.getProdutoByInsumoPapel().Select(p => p.IDPROD).ToArray());
                Assert.Equal(new[] { 101 }, servico.getProdutoByInsumoPapelAntigo().Select(p => p.IDPROD).ToArray());
                Assert.Equal(new[] { 102 }, servico.getProdutoByInsumoCaixa().Select(p => p.IDPROD).ToArray());
                Assert.Equal(102, servico.getProdutoByProdInsumoEmpExclusivo(100, 2).IDPROD);
                // Company 3 has no exclusive box for input 100, so the lookup gives null.
                Assert.Null(servico.getProdutoByProdInsumoEmpExclusivo(100, 3));

                // O insumo de papel de uma medida: ativo, da largura, do papel e da gramatura pedidos.
                banco.Executar("UPDATE PRODUTO SET LARGURA = @p0, IDPAPEL = 1, GRAMATURA = 80 WHERE IDPROD IN (100, 101)", 40.5m);
                // Reels 100 and 101 both match width, paper and grammage, but only the active reel
                // 100 comes back.
                Assert.Equal(100, servico.scalarProdutoInsumoByLarguraPapelGramatura(40.5m, 1, 80m));
                // No reel has grammage 90, so the scalar is null instead of 0.
                Assert.Null(servico.scalarProdutoInsumoByLarguraPapelGramatura(40.5m, 1, 90m));
            }
        }

        /// <summary>
        /// Lists products for the app and prices them through the region of the state MG.
        /// </summary>
        [Fact]
        public void R2_ProdutosParaOAplicativo_PrecoDaRegiaoDeMG()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                // Product 300 is class 1 and active, 301 is in counter class 2, and 302 is
                // inactive.
                InserirProdutoSql(banco, 300, "Sacola", 1, 1, 1, true);
                InserirProdutoSql(banco, 301, "Sacola de balcão", 1, 1, 2, true);
                InserirProdutoSql(banco, 302, "Sacola parada", 1, 1, 1, false);
                // No WHERE clause, so every product, reel 100 included, gets COMPRAVENDA 1 and a
                // multiple of 500.
                banco.Executar("UPDATE PRODUTO SET COMPRAVENDA = 1, MULTIPLO = 500");
                banco.Executar("INSERT INTO REGIAOPRECO (IDREGIAOPRECO, NOMEREGIAO) VALUES (@p0, @p1)", 1, "Sudeste");
                banco.Executar("INSERT INTO REGIAOPRECO (IDREGIAOPRECO, NOMEREGIAO) VALUES (@p0, @p1)", 2, "Sul");
                banco.Executar("INSERT INTO ESTADO (SIGLA, NOME, IDREGIAOPRECO) VALUES (@p0, @p1, @p2)", "MG", "Minas Gerais", 1);
                banco.Executar("INSERT INTO ESTADO (SIGLA, NOME, IDREGIAOPRECO) VALUES (@p0, @p1, @p2)", "PR", "Paraná", 2);
                // Product 300 has two prices: 0.9 in region 2, tied to PR, and 0.5 in region 1,
                // tied to MG.
                banco.Executar("INSERT INTO TABELADEPRECO (IDPRD, IDREGIAOPRECO, FAIXA01) VALUES (@p0, @p1, @p2)", 300, 2, 0.9m);
                banco.Executar("INSERT INTO TABELADEPRECO (IDPRD, IDREGIAOPRECO, FAIXA01) VALUES (@p0, @p1, @p2)", 300, 1, 0.5m);

                // Só o produto ativo, comercial e fora do balcão (sem edições de cliente) sai; a classe 1 vira 9.
                var produto = new ServicoProducao().getProdutoScriptClienteAppByAtivo().Single();
                Assert.Equal(300, produto.IDPROD);
                Assert.Equal(9, produto.IDCLASSE);
                // 0.5 is region 1's band-one price, reached from MG. Region 2's 0.9 is not used.
                Assert.Equal(0.5m, produto.PRECO1);
                // MULTIPLOPROD carries the MULTIPLO column set above.
                Assert.Equal(500m, produto.MULTIPLOPROD);
            }
        }

        #endregion

        #region R3 Ordens de produção

        /// <summary>
        /// Links an order to an order item, records one production launch, changes the status, and
        /// reads back the combined views.
        /// </summary>
        [Fact]
        public void R3_OrdemDeProducao_LigadaAoPedidoComLancamentoEStatus()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                InserirClienteSql(banco, 1, "Padaria");
                InserirEdicaoSql(banco, 5, "Logo padaria");
                InserirPedidoSql(banco, 10, 1, 1);
                // Order 10, item 1: product 100, edition 5, quantity 1000, nothing produced yet.
                InserirPedidoItemSql(banco, 10, 1, 100, 5, "J", 1000m, 0m);
                banco.Executar("INSERT INTO ORDEMPRODSTATUS (IDSTATUSORDEM, DESCRICAO) VALUES (@p0, @p1)", 0, "Aberta");
                banco.Executar("INSERT INTO ORDEMPRODSTATUS (IDSTATUSORDEM, DESCRICAO) VALUES (@p0, @p1)", 1, "Andamento");
                var servico = new ServicoProducao();

                // Status 0 at creation; the status change below decides the description the
                // details show.
                int idOrdem = InserirOrdem(servico, 100, 5, 0);
                // Links item 1 of order 10 to the production order. The relation view reads order
                // number, client and quantity through this link.
                servico.insertOrdemRelac(10, 1, idOrdem);
                // One launch of 400 units. Product 100 is passed among its arguments, and its name
                // comes back as the launch's input name.
                servico.insertOrdemProdLanc(idOrdem, 1, null, null, null, 100, "01:00", "00:50", new DateTime(2024, 3, 2), 400m, 1.5m, "primeira", 4, "ANA", 12m);
                // After this update the details report the description of status 1 instead of 0.
                servico.updateOrdemProducaoIdStatusOrdem(idOrdem, 1);

                var relac = servico.getOrdemRelacScriptByIdOrdem(idOrdem).Single();
                Assert.Equal("P10", relac.NUMEROPED);
                Assert.Equal("Padaria", relac.NOMEFANTASIACLIENTE);
                Assert.Equal(1000m, relac.QUANTIDADE);
                var lanc = servico.getOrdemProdLancScriptByIdOrdem(idOrdem).Single();
                Assert.Equal(400m, lanc.QUANTIDADEPRODUZIDA);
                Assert.Equal("Bobina kraft 80", lanc.NOMEINSUMO);
                var detalhe = servico.getOrdemProducaoDetalhesByIdOrdem(idOrdem);
                Assert.Equal("Andamento", detalhe.DESCSTATUSORDEM);
                Assert.Equal("Logo padaria", detalhe.NOMEEDICAO);
                Assert.Equal("Padaria", detalhe.NOMEFANTASIACLIENTE);
                // Looking up by order item (10, 1) finds the order through the relation inserted
                // above.
                Assert.Equal(new[] { idOrdem }, servico.getOrdemProducaoDetalhesByPedidoItem(10, 1).Select(o => o.IDORDEM).ToArray());
                Assert.Equal("Andamento", servico.scalarOrdemProdStatusDescricao(1));
            }
        }

        /// <summary>
        /// Shows that the order script gives one row per linked order, and that the search sums the
        /// launches per production line.
        /// </summary>
        [Fact]
        public void R3_RelatoriosDaOrdem_UmaLinhaPorPedidoESomaDosLancamentos()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                // Product 200 uses paper 1 and weighs 0.2 per unit, which drives the weight totals
                // below.
                InserirProdutoSql(banco, 200, "Sacola 40", 1, 1, 1, true, idPapel: 1, pesoLiquido: 0.2m);
                InserirClienteSql(banco, 1, "Padaria");
                InserirEdicaoSql(banco, 5, "Logo padaria");
                InserirPedidoSql(banco, 10, 1, 1);
                InserirPedidoSql(banco, 11, 1, 1);
                banco.Executar("INSERT INTO ORDEMPRODSTATUS (IDSTATUSORDEM, DESCRICAO) VALUES (@p0, @p1)", 0, "Aberta");
                var servico = new ServicoProducao();
                int idLinha = servico.insertLinhaProdutiva("Impressora 1", null, true, null, "L1", null, null, null);
                // Order for product 200 on the new line. The 0.5 passed here is the per-unit
                // factor behind VALORPRODUZIDO: 150 × 0.5 = 75.
                int idOrdem = servico.insertOrdemProducao(1, 200, 5, idLinha, new DateTime(2024, 3, 1), null, null, null, "01:00", null, 150m, null, null, null,
                    "P10,P11", null, null, null, 0.5m, null, "ANA", null, 0, null, null);
                // Two linked orders, so the script returns two rows for the same production order.
                servico.insertOrdemRelac(10, 1, idOrdem);
                servico.insertOrdemRelac(11, 1, idOrdem);
                var fim = new DateTime(2024, 3, 2, 15, 0, 0);
                // Launches of 100 and 50 units with volume counts 2 and 1, one hour apart on the
                // same day.
                servico.insertOrdemProdLanc(idOrdem, 1, idLinha, null, null, null, null, null, fim, 100m, 1m, null, 2, "ANA", 0m);
                servico.insertOrdemProdLanc(idOrdem, 2, idLinha, null, null, null, null, null, fim.AddHours(1), 50m, 0.5m, null, 1, "ANA", 0m);

                // Uma linha por pedido ligado à ordem; o papel é o do produto.
                var script = servico.getOrdemProducaoScriptByIdCliente(1);
                Assert.Equal(new[] { "P10", "P11" }, script.Select(o => o.NUMEROPED).OrderBy(n => n).ToArray());
                Assert.All(script, o => Assert.Equal("Kraft", o.DESCPAPEL));
                Assert.All(script, o => Assert.Equal("Sacola 40", o.NOMEFANTASIAPRODUTO));
                Assert.All(script, o => Assert.Equal("Impressora 1", o.NOMELINHAPRODUTIVA));
                Assert.All(script, o => Assert.Equal("Aberta", o.DESCSTATUSORDEM));

                // Os lançamentos da ordem somam-se por linha: 150 peças de 0,2 pesam 30.
                var pesq = servico.getOrdemProducaoPesqByIdCliente(1).Single();
                // 100 + 50 = 150 units, 150 × 0.2 = 30 by weight, 150 × 0.5 = 75 by value. The
                // launch id reported is 2, the number of the second launch.
                Assert.Equal(150m, pesq.QUANTIDADEPRODUZIDA);
                Assert.Equal(30m, pesq.PESOPRODUZIDO);
                Assert.Equal(75m, pesq.VALORPRODUZIDO);
                Assert.Equal(2, pesq.IDORDEMLANC);
                Assert.Equal("Impressora 1", pesq.NOMELINHAPRODUTIVA);
                Assert.Equal("Padaria", pesq.NOMEFANTASIACLIENTE);
                Assert.Equal("Logo padaria", pesq.NOMEEDICAO);

                // Selected by the end day of the launches. Both fall on that day, so their weights
                // and volumes add: 30 and 2 + 1 = 3.
                var desempenho = servico.getOrdemDesempenhoProducaoByDataFimProd(fim.Date).Single();
                Assert.Equal(idOrdem, desempenho.IDORDEM);
                Assert.Equal(30m, desempenho.PESOPRODUZIDO);
                Assert.Equal(3, desempenho.VOLUMES);
                // Nothing ended the next day, so the list is empty.
                Assert.Empty(servico.getOrdemDesempenhoProducaoByDataFimProd(fim.Date.AddDays(1)));

                // Lançada também noutra linha, a ordem dá uma linha de pesquisa por linha produtiva, cada uma com o seu id.
                int idLinha2 = servico.insertLinhaProdutiva("Impressora 2", null, true, null, "L2", null, null, null);
                // A third launch of 10 units on a second line. The search then splits into one row
                // per line, each with its line name and id.
                servico.insertOrdemProdLanc(idOrdem, 3, idLinha2, null, null, null, null, null, fim, 10m, 0.1m, null, 1, "ANA", 0m);
                Assert.Equal(new[] { "Impressora 1 " + idLinha, "Impressora 2 " + idLinha2 },
                    servico.getOrdemProducaoPesqByIdCliente(1).Select(o => o.NOMELINHAPRODUTIVA + " " + o.IDLINHAPRODUTIVA).OrderBy(l => l).ToArray());
            }
        }

        /// <summary>
        /// "Open" here means status Aberta or Andamento.
        /// </summary>
        [Fact]
        public void R3_OrdensEmAberto_SaoAsDeStatusAbertaOuAndamento()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                var servico = new ServicoProducao();
                var inicio = new DateTime(2024, 3, 5);
                // Three orders for product 100, edition 5 (open, in progress, finished) and one
                // open order for edition 6, all starting the same day.
                int aberta = InserirOrdem(servico, 100, 5, (int)SC_OrdemProducao.Status.Aberta, inicio);
                int andamento = InserirOrdem(servico, 100, 5, (int)SC_OrdemProducao.Status.Andamento, inicio);
                InserirOrdem(servico, 100, 5, (int)SC_OrdemProducao.Status.Finalizada, inicio);
                InserirOrdem(servico, 100, 6, (int)SC_OrdemProducao.Status.Aberta, inicio);

                // Only the open and in-progress orders of edition 5 come back; the finished one is
                // left out.
                Assert.Equal(new[] { aberta, andamento }, servico.getOrdemProducaoDetalhesByEmAbertoProdEdicao(100, 5).Select(o => o.IDORDEM).OrderBy(i => i).ToArray());
                // The window around the start day holds three open orders: both edition-5 ones
                // plus the edition-6 one. The finished order is not counted.
                Assert.Equal(3, servico.getOrdemProducaoDetalhesByEmAbertoPeriodo(inicio.AddDays(-1), inicio.AddDays(1)).Count);
                // A window that begins after the start day finds none.
                Assert.Empty(servico.getOrdemProducaoDetalhesByEmAbertoPeriodo(inicio.AddDays(1), inicio.AddDays(2)));
                // Listing by product and edition ignores status, so all three edition-5 orders
                // count.
                Assert.Equal(3, servico.getOrdemProducaoByIdProdEdicao(100, 5).Count);
            }
        }

        /// <summary>
        /// Only unfinished orders for products that are not outsourced show up in the cliché
        /// control.
        /// </summary>
        [Fact]
        public void R3_SeparacaoDeCliche_OrdensNaoFinalizadasDeProdutoNaoTerceirizado()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                // Product 201 takes the TERCEIRIZADA class constant.
                InserirProdutoSql(banco, 201, "Terceirizada", 1, 1, ClasseProduto.TERCEIRIZADA, true);
                banco.Executar("INSERT INTO SEPARACAOCLICHESTATUS (IDSTATUSSEPCLICHE, DESCRICAO) VALUES (@p0, @p1)", 2, "Recebido");
                var servico = new ServicoProducao();
                int propria = InserirOrdem(servico, 100, 5, 0);
                int finalizada = InserirOrdem(servico, 100, 5, (int)SC_OrdemProducao.Status.Finalizada);
                int terceirizada = InserirOrdem(servico, 201, 5, 0);
                var recebido = new DateTime(2024, 4, 2);
                // All three orders get cliché status 2 on the same day, so any difference in the
                // results comes from order status or product class.
                foreach (var idOrdem in new[] { propria, finalizada, terceirizada })
                    servico.updateOrdemProducaoIdStatusSepCliche(idOrdem, 2, recebido);

                // The finished order drops out by status and the outsourced one by class, leaving
                // the in-house order.
                var controle = servico.getOrdemProducaoDetalhesByControleSylerel(2).Single();
                Assert.Equal(propria, controle.IDORDEM);
                Assert.Equal("Recebido", controle.DESCSTATUSSEPARACAOCLICHE);
                // A period with start and end on the same day still includes that day and returns
                // one order.
                Assert.Single(servico.getOrdemProducaoDetalhesByStatusSeparacaoPeridodo(2, recebido, recebido));
                // A period that starts a day later finds nothing.
                Assert.Empty(servico.getOrdemProducaoDetalhesByStatusSeparacaoPeridodo(2, recebido.AddDays(1), recebido.AddDays(2)));
                Assert.Equal("Recebido", servico.scalarOrdemProdSeparacaoClicheDescricao(2));
            }
        }

        /// <summary>
        /// Links two reels to an order, reserves one, and checks which views drop the reserved
        /// reel.
        /// </summary>
        [Fact]
        public void R3_BobinaReservadaFicaForaDasBobinasDaOrdemSemReserva()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                var servico = new ServicoProducao();
                int idOrdem = InserirOrdem(servico, 100, 5, 0);
                // Reels 1 and 2 of product 100, cliché "5", weighing 250 and 260 and not invoiced.
                banco.Executar("INSERT INTO ZZESTOQUEACABADOBOBINAS (IDPRD, CLICHE, IDBOB, PESO, FATURADO) VALUES (@p0, @p1, @p2, @p3, 0)", 100, "5", 1, 250m);
                banco.Executar("INSERT INTO ZZESTOQUEACABADOBOBINAS (IDPRD, CLICHE, IDBOB, PESO, FATURADO) VALUES (@p0, @p1, @p2, @p3, 0)", 100, "5", 2, 260m);
                // Both reels are tied to the order under launch 1.
                servico.insertOrdemBobinaRelac(idOrdem, 1, 100, 5, 1);
                servico.insertOrdemBobinaRelac(idOrdem, 1, 100, 5, 2);
                // Reel 2 is reserved for another movement, so the view without reservations leaves
                // it out.
                banco.Executar("INSERT INTO RESERVADEBOBINA (IDPROD, IDEDICAO, IDBOB, IDMOV, IDITEM, IDEMP, MOVIMENTO) VALUES (@p0, @p1, @p2, @p3, 1, 1, 'P')", 100, 5, 2, 77);

                // The full view lists both linked reels whatever their reservation. A null weight
                // would count as 0.
                Assert.Equal(new[] { 250m, 260m }, servico.getOrdemBobinaRelacScriptByIdOrdem(idOrdem).Select(b => b.PESO ?? 0).OrderBy(p => p).ToArray());
                Assert.Equal(new[] { 1 }, servico.getOrdemBobinaRelacScriptByIdOrdemSemReserva(idOrdem).Select(b => b.IDBOB).ToArray());

                // Removes the link for product 100, edition 5, reel 1, leaving only reel 2 under
                // launch 1.
                servico.deleteOrdemBobinaRelac(100, 5, 1);
                Assert.Equal(new[] { 2 }, servico.getOrdemBobinaRelacScriptByLancamento(idOrdem, 1).Select(b => b.IDBOB).ToArray());
            }
        }

        #endregion

        #region R4 Velocidades e tempos de produção

        /// <summary>
        /// Covers production speed per subcategory and size, average reel weights by width, and
        /// downtime records.
        /// </summary>
        [Fact]
        public void R4_VelocidadeETempoDeProducao()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                var servico = new ServicoProducao();
                int idVelocidade = servico.insertVelocidadeProducao(1, 20, 30, 120m);
                // The lookup gives the two sizes in the reverse order of the insert and still
                // finds 120.
                Assert.Equal(120m, servico.scalarProdVelocidade(1, 30, 20));
                // No speed for a size of 31, so the scalar is 0, not null.
                Assert.Equal(0m, servico.scalarProdVelocidade(1, 31, 20));
                Assert.Equal("Sacola kraft", servico.getVelocidadeProducaoScriptByIdSubCategoria(1).Single().DESCSUBCATEGORIA);
                // A própria linha não conta como repetida; outra com o mesmo tamanho conta.
                Assert.Equal(0, servico.scalarVelocidadeProducaoCountByJaExiste(1, 30, 20, idVelocidade));
                // -1 excludes no row, so the record just inserted counts as an existing duplicate.
                Assert.Equal(1, servico.scalarVelocidadeProducaoCountByJaExiste(1, 30, 20, -1));
                // Average 180 and maximum 240 for width 40.5, read back by the two lookups below.
                banco.Executar("INSERT INTO BOBPESOMEDIO (LARGURA, PESOMEDIO, PESOMAXIMO) VALUES (@p0, @p1, @p2)", 40.5m, 180m, 240m);
                Assert.Equal(180m, servico.getBobPesoMedio(40.5m));
                Assert.Equal(240m, servico.getBobPesoMaximo(40.5m));

                int idTipo = servico.insertTempoProducaoTipo("Acerto", "00:30", true);
                int idLinha = servico.insertLinhaProdutiva("Impressora 1", null, true, null, "L1", null, null, null);
                // Two stops on the same line: one from 08:00 to 08:40, and one from 23:00 that
                // ends at 01:00 the next day.
                servico.insertTempoProducao(idTipo, new DateTime(2024, 3, 1, 8, 0, 0), new DateTime(2024, 3, 1, 8, 40, 0), "troca", idLinha, "ANA", null, null, null, false, "00:30");
                servico.insertTempoProducao(idTipo, new DateTime(2024, 3, 1, 23, 0, 0), new DateTime(2024, 3, 2, 1, 0, 0), "noite", idLinha, "ANA", null, null, null, false, "00:30");

                // The window spans the first day up to 23:59:59. Only the 08:00 stop comes back;
                // the overnight stop, which ends after the window, does not.
                var tempo = servico.getTempoProducaoScriptByDataPeriodo(new DateTime(2024, 3, 1), new DateTime(2024, 3, 1, 23, 59, 59), false, -1).Single();
                Assert.Equal("troca", tempo.OBSERVACAO);
                Assert.Equal("Acerto", tempo.DESCTEMPOPRODUCAOTIPO);
                Assert.Equal("Impressora 1", tempo.NOMELINHAPRODUTIVA);
            }
        }

        #endregion

        #region R5 Relatórios de não conformidade

        /// <summary>
        /// Files a non-conformity report and reads it back by id, period, type and client target.
        /// </summary>
        [Fact]
        public void R5_RelatorioDeNaoConformidade()
        {
            using (var banco = new BancoTeste())
            {
                InserirClienteSql(banco, 42, "Mercado");
                banco.Executar("INSERT INTO CIDADE (IDCIDADE, NOME, UF) VALUES (@p0, @p1, 'MG')", 1, "Belo Horizonte");
                banco.Executar("INSERT INTO CIDADE (IDCIDADE, NOME, UF) VALUES (@p0, @p1, 'MG')", 2, "Contagem");
                // Client 42 has two addresses: type 3 in city 2 and type 1 in city 1.
                banco.Executar("INSERT INTO ENDERECO (IDENDERECO, IDCLIENTE, IDENDTIPO, IDCIDADE, UF) VALUES (@p0, @p1, @p2, @p3, 'MG')", 1, 42, 3, 2);
                banco.Executar("INSERT INTO ENDERECO (IDENDERECO, IDCLIENTE, IDENDTIPO, IDCIDADE, UF) VALUES (@p0, @p1, @p2, @p3, 'MG')", 2, 42, 1, 1);
                banco.Executar("INSERT INTO RELCONFORMIDADETIPO (IDTIPO, DESCTIPO) VALUES (@p0, @p1)", 3, "Impressão borrada");
                var servico = new ServicoProducao();

                // The client id is passed as the text "42", and a full date and time is given.
                int id = servico.insertRelConformidade("42", "Cor fora do padrão", 3, new DateTime(2024, 5, 10, 14, 35, 0), "ANA");

                var rel = servico.getRelConformidadeScriptPesqByIdRelConformidade(id);
                Assert.Equal("Mercado", rel.NOMEFANTASIACLIENTE);
                // The main city comes from the type-1 address, not from the one inserted first.
                Assert.Equal("Belo Horizonte", rel.CIDADEPRI);
                Assert.Equal(new DateTime(2024, 5, 10), rel.DATA);
                Assert.Equal(new DateTime(2024, 5, 10, 14, 35, 0), rel.HORARIO);
                // O dia inteiro de dataFim entra, porque Data guarda só a data.
                Assert.Single(servico.getRelConformidadeScriptPesqByPeriodoTipo(new DateTime(2024, 5, 1), new DateTime(2024, 5, 10), -1));
                // Type 4 is not the report's type, so the period search filtered by it is empty.
                Assert.Empty(servico.getRelConformidadeScriptPesqByPeriodoTipo(new DateTime(2024, 5, 1), new DateTime(2024, 5, 10), 4));

                // Changes the client target to "A12" and passes a null type.
                servico.updateRelConformidade(id, "A12", "Cor corrigida", null);
                var alvo = servico.getRelConformidadeScriptByIdCliente("A12").Single();
                Assert.Equal("A12", alvo.IDCLIENTEALVO);
                // Found by target "A12", the report now has no numeric client id.
                Assert.Null(alvo.IDCLIENTE);
                Assert.Equal("Impressão borrada", servico.getRelConformidadeTipoByTodos().Single().DESCTIPO);
            }
        }

        /// <summary>
        /// The type description follows the TIPO column and changes when an update sets a new type.
        /// </summary>
        [Fact]
        public void R5_TipoDoRelatorio_EODaColunaTipo()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO RELCONFORMIDADETIPO (IDTIPO, DESCTIPO) VALUES (@p0, @p1)", 3, "Impressão borrada");
                banco.Executar("INSERT INTO RELCONFORMIDADETIPO (IDTIPO, DESCTIPO) VALUES (@p0, @p1)", 4, "Medida errada");
                var servico = new ServicoProducao();

                int id = servico.insertRelConformidade("42", "Cor fora do padrão", 3, new DateTime(2024, 5, 10, 14, 35, 0), "ANA");
                Assert.Equal("Impressão borrada", servico.getRelConformidadeScriptPesqByIdRelConformidade(id).DESCTIPOCONFORMIDADE);
                // Moving the report to type 4 changes the description the client search shows.
                servico.updateRelConformidade(id, "42", "Medida", 4);
                Assert.Equal("Medida errada", servico.getRelConformidadeScriptPesqByIdCliente("42").Single().DESCTIPOCONFORMIDADE);
            }
        }

        #endregion

        #region R6 Operadores, linhas e desempenho

        /// <summary>
        /// Covers operators, production lines with operator and coordinator, and daily performance
        /// with notes.
        /// </summary>
        [Fact]
        public void R6_OperadoresLinhasEDesempenho()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO CENTROCUSTO (IDCENTROCUSTO, DESCRICAO, ATIVO) VALUES (@p0, @p1, @p2)", 1, "Impressão", true);
                banco.Executar("INSERT INTO OPERADORTIPO (IDTIPO, DESCRICAO) VALUES (@p0, @p1)", 1, "Impressor");
                var servico = new ServicoProducao();

                // Two active operators and one inactive; only the active ones are listed, in
                // insertion order.
                int joao = servico.insertOperador("João", true, 1);
                int chefe = servico.insertOperador("Chefe", true, 1);
                servico.insertOperador("Antigo", false, 1);
                Assert.Equal(new[] { "João", "Chefe" }, servico.getOperadorByAtivoIdTipo(1).Select(o => o.NOME).ToArray());
                Assert.Equal("Impressor", servico.getOperadorScriptByTodos().First().DESCTIPO);

                // The line has the first operator, the second one as coordinator, and 7:30 of
                // available hours.
                int idLinha = servico.insertLinhaProdutiva("Impressora 1", 1, true, joao, "L1", "4 cores", chefe, new TimeSpan(7, 30, 0));
                Assert.Equal(new[] { idLinha }, servico.getLinhaProdutivaByIdCentroCusto(1).Select(l => l.IDLINHAPRODUTIVA).ToArray());
                var linha = servico.getLinhaProdutivaScriptByTodos().Single();
                Assert.Equal(new TimeSpan(7, 30, 0), linha.HORASDISPONIVEIS);
                // Changes the available hours to 8:00. The linha object read before the update
                // keeps 7:30 and is only used below for the names.
                servico.updateLinhaProdutivaByIdLinhaProdutiva(idLinha, "Impressora 1", 1, true, joao, "L1", "4 cores", chefe, new TimeSpan(8, 0, 0));
                Assert.Equal(new TimeSpan(8, 0, 0), servico.getLinhaProdutivaByIdCentroCusto(1).Single().HORASDISPONIVEIS);
                Assert.Equal("João", linha.NOMEOPERADOR);
                Assert.Equal("Chefe", linha.NOMECOORDENADOR);

                var dia = new DateTime(2024, 6, 3);
                // Performance for the first operator on the line, with the second one as
                // coordinator and a weight of 500.
                int idDesempenho = servico.insertDesempenhoProducao(joao, 1, null, null, null, 2m, 80, 100, 90, "ANA", dia, chefe, 500m, idLinha);
                servico.insertDesempenhoProducaoObs(idDesempenho, "Parada para manutenção");
                // Replaces loss, realized and weight, so the report shows 520 instead of 500.
                servico.updateDesempenhoProducaoPerdaRealizadoByIdDesempenho(idDesempenho, 3m, 95, 520m);

                // Filtered by day range and by the second operator as coordinator; -1 leaves the
                // other filters off.
                var desempenho = servico.getDesempenhoProducaoScriptByRelatorioRealizado(dia, dia, -1, chefe, -1, 1).Single();
                Assert.Equal("João", desempenho.NOMEOPERADOR);
                Assert.Equal("Chefe", desempenho.NOMECOORDENADOR);
                Assert.Equal("Impressora 1", desempenho.NOMELINHAPRODUTIVA);
                Assert.Equal(520m, desempenho.PESOREALIZADO);
                // The performance id is found again from line, operator, coordinator and day.
                Assert.Equal(idDesempenho, servico.scalarDesempenhoProducaoIdDesempenhoByData(idLinha, joao, chefe, dia));
                Assert.Equal("Parada para manutenção", servico.getDesempenhoProducaoObsByIdDesempenho(idDesempenho).Single().OBSERVACAO);
                // With the coordinator passed as operator the search is empty, because the
                // record's operator is the first one.
                Assert.Empty(servico.getDesempenhoProducaoScriptByPeriodoOperador(dia, dia, chefe));
            }
        }

        #endregion

        #region R7 Estoque de papel e períodos de apuração

        /// <summary>
        /// Paper needed per stage is item quantity still to make times the product's net weight,
        /// grouped by paper grammage and limited to the given companies.
        /// </summary>
        [Fact]
        public void R7_EstoqueDePapel_PesoAProduzirPorEtapa()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                // Status "C" is flagged as cancelled, so items of orders in that status are not
                // counted.
                banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCANCELADO) VALUES (@p0, @p1, @p2)", "A", "Aberto", 0);
                banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCANCELADO) VALUES (@p0, @p1, @p2)", "C", "Cancelado", 1);
                // Product 200 weighs 2.5 per unit and uses grammage 1, the row that names the
                // result.
                InserirProdutoSql(banco, 200, "Sacola 40", 1, 1, 1, true, largura: 40m, idPapel: 1, pesoLiquido: 2.5m, idPapelGramatura: 1);
                InserirPedidoSql(banco, 1, 1, null);
                InserirPedidoItemSql(banco, 1, 1, 200, 5, "J", 100m, 40m);   // em produção: 2,5 x 60 = 150
                // Design item: 10 × 2.5 = 25.
                InserirPedidoItemSql(banco, 1, 2, 200, 5, "G", 10m, 0m);     // design: 25
                InserirPedidoSql(banco, 2, 2, null);
                // Order 2 belongs to company 2, which is not in the list passed below.
                InserirPedidoItemSql(banco, 2, 1, 200, 5, "J", 100m, 0m);    // outra empresa
                InserirPedidoSql(banco, 3, 1, null, "C");
                // Order 3 has status "C" and is left out.
                InserirPedidoItemSql(banco, 3, 1, 200, 5, "J", 100m, 0m);    // cancelado
                banco.Executar("INSERT INTO ORCAMENTO (IDORC, IDEMP, IDCLIENTEALVO, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDNAT, IDTIPOMOV, ISADIANTAMENTO) VALUES (1, 1, '', '00', 'A', 'ANA', 1, 1, 1)");
                // Quote item of 8 units: 8 × 2.5 = 20.
                banco.Executar("INSERT INTO ORCAMENTOITEM (IDORC, IDSEQITEM, IDEMP, IDPROD, IDEDICAO, QUANTIDADE, IDNAT, ISBALCAO, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO) VALUES (1, 1, 1, 200, 5, 8, 1, 0, 0, 0, 0)");
                banco.Executar("INSERT INTO PERIODOAPURACAO (IDPERIODO, IDEMP, DATAINICIO, DATAFIM, USUARIO) VALUES (@p0, @p1, @p2, @p3, @p4)", 1, 1, new DateTime(2024, 1, 1), new DateTime(2024, 1, 31), "ANA");
                var servico = new ServicoProducao();

                // Only company 1 is given, so orders 1 and 3 are the candidates.
                var papel = servico.getEstoquePapelByTodos(new List<BD_Empresa> { new BD_Empresa { IDEMP = 1 } }).Single();
                Assert.Equal("Kraft 80", papel.DESCPAPELGRAMATURA);
                Assert.Equal(150m, papel.EMPRODUCAO);
                Assert.Equal(25m, papel.DESIGN);
                // 150 + 25 = 175. The quote's 20 is reported apart and is not part of the total.
                Assert.Equal(175m, papel.TOTAL);
                Assert.Equal(20m, papel.ORCAMENTO);
                // An empty company list returns no rows.
                Assert.Empty(servico.getEstoquePapelByTodos(new List<BD_Empresa>()));

                Assert.Equal(new DateTime(2024, 1, 31), servico.getPeriodoApuracaoByTodos().Single().DATAFIM);
            }
        }

        #endregion

        #region C12 Formulários padrão

        /// <summary>
        /// Covers approvals by origin and interactions on invoices, orders and notes, some filtered
        /// by company.
        /// </summary>
        [Fact]
        public void C12_LiberacoesEInteracoes()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO PERMISSAO (IDPERMISSAO, DESCRICAO, LOCAL, ATIVA) VALUES (@p0, @p1, @p2, 1)", 5, "Liberar crédito", "Financeiro");
                banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (@p0, @p1, 1, 0, 0, 0)", 1, "Matriz");
                banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (@p0, @p1, 1, 0, 0, 0)", 2, "Filial");
                InserirClienteSql(banco, 1, "Padaria");
                banco.Executar("INSERT INTO DUPLICATA (IDDUP, IDEMP, NUMERO, IDCLIENTE, VALORCREDITO) VALUES (@p0, @p1, @p2, 1, 0)", 1, 1, "D1");
                banco.Executar("INSERT INTO DUPLICATA (IDDUP, IDEMP, NUMERO, IDCLIENTE, VALORCREDITO) VALUES (@p0, @p1, @p2, 1, 0)", 2, 2, "D2");
                InserirPedidoSql(banco, 10, 1, 1);
                banco.Executar("INSERT INTO NOTA (IDNOTA, IDEMP, NUMERONOTA, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDTIPOMOV) VALUES (@p0, 1, @p1, '00', 'A', 'ANA', 1)", 20, "N20");
                // These queries live on ServicoFormsPadrao, not on ServicoProducao.
                var servico = new ServicoFormsPadrao();
                var dia = new DateTime(2024, 7, 1, 9, 0, 0);

                // Two approvals for the same id 10 under different origin columns. Only the first
                // carries permission 5.
                servico.setLiberacao(10, "IDPED", "Cliente antigo", dia, "ANA", 5);
                servico.setLiberacao(10, "IDORC", "Outra origem", dia, "ANA", null);
                // Filtering by origin "IDPED" returns only the first approval, with its permission
                // description.
                var liberacao = servico.getLiberacaoRelByOrigem(10, "IDPED").Single();
                Assert.Equal("Cliente antigo", liberacao.BD_Liberacao.MOTIVO);
                Assert.Equal("Liberar crédito", liberacao.BD_Permissao.DESCRICAO);

                // Invoice 1 (company 1) gets a manual "M" and an automatic "A" interaction;
                // invoice 2 (company 2) gets one with no type.
                servico.setDupInteracao(1, "Cliente avisado", dia, "ANA", "M");
                servico.setDupInteracao(1, "Boleto gerado", dia, "ANA", "A");
                servico.setDupInteracao(2, "Na filial", dia, "BIA", null);
                var matriz = new List<BD_Empresa> { new BD_Empresa { IDEMP = 1 } };
                // As automáticas (A) ficam fora; só a empresa válida entra.
                var naoAuto = servico.getDupInteracaoScriptByPeriodoNaoAuto(dia.AddHours(-1), dia.AddHours(1), matriz).Single();
                Assert.Equal("Cliente avisado", naoAuto.HISTORICO);
                Assert.Equal("Matriz", naoAuto.NOMEEMPRESA);
                Assert.Equal("D1", naoAuto.NUMERODUP);
                // The search by client counts all three, automatic ones and other companies
                // included.
                Assert.Equal(3, servico.getDupInteracaoByIdCliente(1).Count);
                // Adding company 2 brings its interaction in, for 2. The automatic one stays out.
                Assert.Equal(2, servico.getDupInteracaoScriptByPeriodoNaoAuto(dia.AddHours(-1), dia.AddHours(1), matriz.Concat(new[] { new BD_Empresa { IDEMP = 2 } }).ToList()).Count);

                servico.setPedInteracao(10, "Pedido conferido", dia, "ANA", 1);
                Assert.Equal("Pedido conferido", servico.getPedInteracaoByIdCliente(1).Single().HISTORICO);
                // Deleting by order id leaves no interactions for order 10.
                servico.deletePedInteracaoByIdPed(10);
                Assert.Empty(servico.getPedInteracaoByIdPed(10));

                // A movement row with id 20 goes in before the note interaction. The client search
                // then finds note 20 for client 1.
                banco.Executar("INSERT INTO TMOVNOTA (IDMOV, IDEMP, VALORBRUTOINTERNO, CODCOLIGADA, CODCFO) VALUES (@p0, 1, 0, 1, @p1)", 20, "1");
                servico.setNotaInteracao(20, "Nota entregue", dia, "ANA", 1);
                Assert.Equal(new[] { 20 }, servico.getNotaInteracaoByIdCliente(1).Select(n => n.IDNOTA ?? 0).ToArray());
                // Id 21 does not exist, so the list search returns only note 20.
                var nota = servico.getNotaInteracaoScriptByListaIdNota(new List<int> { 20, 21 }).Single();
                Assert.Equal("N20", nota.NUMERONOTA);
                Assert.Equal("Nota entregue", servico.getNotaInteracaoByIdNota(20).Single().HISTORICO);
            }
        }

        /// <summary>
        /// The product search gives one row per active edition for the default class. It also
        /// covers the official price and the edition lookups.
        /// </summary>
        [Fact]
        public void C12_PesquisaDeProdutoPrecoOficialEEdicoes()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroProduto(banco);
                // Product 300 is in default class 2 and 301 in class 1, both 30 by 20 on paper 1.
                InserirProdutoSql(banco, 300, "Sacola padrão", 1, 1, 2, true, altura: 30m, largura: 20m, idPapel: 1);
                InserirProdutoSql(banco, 301, "Sacola lisa", 1, 1, 1, true, altura: 30m, largura: 20m, idPapel: 1);
                // Edition 7 is an active logo, 8 an inactive logo and 9 an active non-logo, all
                // with file code 585.
                InserirEdicaoSql(banco, 7, "Natal", true, 585, true);
                InserirEdicaoSql(banco, 8, "Páscoa", false, 585, true);
                InserirEdicaoSql(banco, 9, "Lisa", true, 585, false);
                // Client "585" is linked to product 300 with editions 7 and 8.
                foreach (var idEdicao in new[] { 7, 8 })
                    banco.Executar("INSERT INTO CLIENTEPRODEDICAO (IDCLIENTE, IDPRD, IDEDICAO) VALUES (@p0, @p1, @p2)", "585", 300, idEdicao);
                banco.Executar("INSERT INTO REGIAOPRECO (IDREGIAOPRECO, NOMEREGIAO) VALUES (@p0, @p1)", 1, "Capital");
                // Product 300 has band one at 0.5 up to limit 1000 and band two at 0.4 in region
                // 1.
                banco.Executar("INSERT INTO TABELADEPRECO (IDPRD, IDREGIAOPRECO, FAIXA01, LIMITEFAIXA, FAIXA02, UNIDADE) VALUES (@p0, @p1, @p2, @p3, @p4, 'UN')", 300, 1, 0.5m, 1000, 0.4m);
                var servico = new ServicoFormsPadrao();

                // O produto de classe padrão sai uma vez por edição ativa ligada ao cliente 585; o outro, uma vez sem edição (0).
                var pesquisa = servico.getProdutoPesquisaRel(-1, 1, 30m, 20m, -1, 1, new List<RL_ProdutoPesquisa.TABELAS> { RL_ProdutoPesquisa.TABELAS.BD_Edicao });
                // Edition 8 is inactive, so 300 appears only with 7. Product 301 is not
                // default-class and appears once with edition 0.
                Assert.Equal(new[] { "300:7", "301:0" }, pesquisa.Select(p => p.IDPROD + ":" + p.IDEDICAO).OrderBy(s => s).ToArray());

                var preco = servico.getPrecoOficialRelByIdProd(300).Single();
                Assert.Equal(0.5m, preco.BD_PrecoTabela.FAIXA01);
                Assert.Equal("Capital", preco.BD_PrecoRegiao.NOMEREGIAO);

                // Only edition 7 is both active and linked to a default product of that size.
                Assert.Equal(new[] { 7 }, servico.getEdicaoByPadraoDiversos(-1, 1, 30m, 20m, -1).Select(e => e.IDEDICAO).ToArray());
                // File 585 has three editions: 8 is inactive and 9 is not a logo, leaving 7.
                Assert.Equal(new[] { 7 }, servico.getEdicaoByLogoCodArquivo(585).Select(e => e.IDEDICAO).ToArray());
            }
        }

        #endregion
    }
}
