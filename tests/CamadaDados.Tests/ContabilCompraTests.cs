/*
 * Runs ServicoCompra and ServicoContabil against a new BancoTeste database in each test, then
 * reads back what they store or compute. The purchase tests cover notes with their items, payments
 * and events, CT-e records and their note links, simple products, and inventory balances grouped
 * by apuração. The tax tests rely on two seeding helpers. semearTributacao builds the company,
 * clients, product, movement type and two natures, partly through the service itself. semearIcms
 * adds the ICMS base and rate rows and must run after it, because it reuses the company 1,
 * taxation 3 and operation 1 seeded there. Expected amounts are worked out by hand in the asserts,
 * so any change to a base rule or to rounding shows up as an exact decimal mismatch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.DAO;
using CamadaDados.Modelos;
using CamadaDados.Servicos;
using Xunit;

namespace CamadaDados.Tests
{
    public class ContabilCompraTests
    {
        /// <summary>
        /// Company and movement type ids shared by every seeded row and service call; TipoMov
        /// matches the TIPOMOVIMENTO row that semearTributacao inserts.
        /// </summary>
        private const int Empresa = 1;
        private const int TipoMov = 7;

        /// <summary>
        /// Empresa 1 em MG; tipo de movimento 7 ("2.2.01", usa tributo, operação 1); cliente 10
        /// contribuinte de revenda em MG, cliente 11 não contribuinte consumidor final em SP; produto
        /// 50 de tributação 03; natureza 101 para contribuinte (IPI 10%, frete na base, clichê fora) e
        /// 102 para não contribuinte (CST 41), ligadas ao tipo de movimento pelo serviço.
        /// </summary>
        private static ServicoContabil semearTributacao(BancoTeste banco)
        {
            // CODREGIMETRIBUTARIO 3 is the regime that TributosSemParametros switches back to when
            // it needs the ISS withholding row that does not withhold.
            banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, IDCLIENTE, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA, CODREGIMETRIBUTARIO) VALUES (@p0, 'Fábrica', 900, 1, 0, 0, 0, 3)", Empresa);
            banco.Executar("INSERT INTO CLIENTETIPO (IDCLIENTETIPO, DESCRICAO, ISFIMREVENDA, ISMOSTRARCADASTRO) VALUES (1, 'Revenda', 0, 1), (2, 'Consumidor', 1, 1)");
            banco.Executar("INSERT INTO CIDADE (IDCIDADE, UF, NOME, IDREGIAO) VALUES (100, 'MG', 'Belo Horizonte', 1), (200, 'SP', 'São Paulo', 1)");
            // Each array holds IDCLIENTE, IDCLIENTETIPO, ISCONTRIBUINTE, UF and IDCIDADE. Client
            // 900 is the one EMPRESA.IDCLIENTE points to and has no client type.
            foreach (var c in new[] { new object[] { 900, null, 1, "MG", 100 }, new object[] { 10, 1, 1, "MG", 100 }, new object[] { 11, 2, 0, "SP", 200 } })
            {
                banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOME, IDCLIENTETIPO, ISCONTRIBUINTE, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (@p0, 'Cliente', @p1, @p2, 'ANA', '')", c[0], c[1], c[2]);
                // The address UF is what separates client 10 (MG) from client 11 (SP), and the
                // ICMS tests show it decides between the internal and the interstate rate.
                banco.Executar("INSERT INTO ENDERECO (IDCLIENTE, IDENDTIPO, UF, IDCIDADE) VALUES (@p0, 1, @p1, @p2)", c[0], c[3], c[4]);
            }
            banco.Executar("INSERT INTO PRODUTO (IDPROD, NOMEFANTASIA, IDPRODTRIBUTACAO, CODUND, CODFORMAFISCAL, ISFATURAFRANQUIA) VALUES (50, 'Etiqueta', 3, 'UN', 'P', 0)");
            // USATRIBUTO 1 and IDTRIBOPERACAO 1 are what the tax lookups key on;
            // Ipi_SemNaturezaParaOItemVemNulo turns USATRIBUTO off to get an empty result.
            // IDTRIBSERVICO 3 is followed by the service-taxation lookup.
            banco.Executar("INSERT INTO TIPOMOVIMENTO (IDTIPOMOV, IDEMP, CODTIPOMOV, NOME, IDFATURADUPLO, IDTIPOMOVCOVALENTE, IDEFEITOESTOQUE, IDFINALIDADENOTA, ISITINERANTE, " +
                           "ISRECEBIMENTO, GERABOLETO, GERACHAVEACESSO, USATRIBUTO, USANOTA, ISSEMPAPEL, ISBONIFICACAO, ISNOTASERVICO, ISSERVICOENTREGA, ISGERABOLETOEMFATURA, " +
                           "ISUSAVOLUMEORIGEM, ISMOSTRARELVENDA, ISPRODUCAOINTERNA, IDTRIBOPERACAO, IDTRIBSERVICO) " +
                           "VALUES (@p0, @p1, '2.2.01', 'Venda', 0, 0, 0, 1, 0, 0, 0, 0, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 1, 3)", TipoMov, Empresa);

            var servico = new ServicoContabil();
            // Nature 101 takes the "1" contributor argument and CST 00, while 102 takes "0" and
            // CST 41. Otherwise the two positional lists differ in a single flag, so any shift in
            // insertDNatureza's signature moves every value without a compile error while the
            // types still match.
            servico.insertDNatureza(101, "5.101.01", true, Empresa, "S", "D", "1", "Venda a contribuinte", "Venda", null, null, null,
                null, "03", null, 18m, "00", false, true, false, 0m, 10m, "50", null, false, true, false, 0.65m, "01", false, false, 3m, "01", false, false, false);
            servico.insertDNatureza(102, "5.101.02", true, Empresa, "S", "D", "0", "Venda a não contribuinte", "Venda", null, null, null,
                null, "03", null, 18m, "41", false, true, true, 0m, 10m, "50", null, false, true, false, 0.65m, "01", false, false, 3m, "01", false, false, false);
            // Both natures hang off the same movement type code, so only the client's contributor
            // status separates them in getTributoRelByMovClieProd.
            servico.insertDNaturezaTipoMovimento(Empresa, 101, "2.2.01", "5.101.01");
            servico.insertDNaturezaTipoMovimento(Empresa, 102, "2.2.01", "5.101.02");
            return servico;
        }

        /// <summary>
        /// Regras do ICMS da empresa 1: contribuinte sem IPI na base, não contribuinte com IPI; frete
        /// entra e desconto sai nas duas. Alíquota 18% em MG, 12% interestadual para SP.
        /// </summary>
        private static void semearIcms(BancoTeste banco)
        {
            // Rule 1 is for contributors and leaves IPI out of the base; rule 2 is for
            // non-contributor final consumers and puts IPI in. Both take freight and discount and
            // leave the cliché out, and the 55 bases below show the discount being subtracted.
            banco.Executar("INSERT INTO TRIBICMSBASE (IDICMSBASE, IDEMP, ISCONTRIBUINTE, ISFIMREVENDA, ENTRAIPI, ENTRAFRETE, ENTRACLICHE, ENTRADESCONTO, ATIVO) VALUES " +
                           "(1, 1, 1, 0, 0, 1, 0, 1, 1), (2, 1, 0, 1, 1, 1, 0, 1, 1)");
            // Rate row 1 is for MG with -1 in the contributor and finality columns, and the tests
            // show it matching client 10. Row 2 is for SP and non-contributors, with CST 41 and a
            // 12% interstate rate.
            banco.Executar("INSERT INTO TRIBICMSALIQ (IDICMSALIQ, IDEMP, IDPRODTRIBUTACAO, IDTRIBOPERACAO, UF, IDTRIBCONTRIBUINTE, IDTRIBFINALIDADE, CSTICMS, ALIQFCP, ALIQINTERNA, ALIQINTERESTADUAL, ALIQMVAAJUSTADA, REDUCAOBASEICMS) VALUES " +
                           "(1, 1, 3, 1, 'MG', -1, -1, '00', 0, 18, 18, 0, 0), (2, 1, 3, 1, 'SP', 0, -1, '41', 0, 18, 12, 0, 0)");
        }

        #region K1 K2 K3

        [Fact]
        public void NotaCompra_NotaItemPagamentoEEvento()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoCompra();
                // The returned id is the note key reused by the item, payment and event inserts
                // below.
                int idNota = servico.insertNotaCompra(Empresa, 10, "123", "Fornecedor", "555", "N", DateTime.Today, DateTime.Today, null, null,
                    110m, 100m, null, null, null, null, "ANA", 1, null, null, "Compra", "CHAVE-NFE-1", "NSU1", false);
                servico.insertNotaCompraItem(Empresa, idNota, 1, 50, null, "P1", "Papel", "1101", "4811", 10m, 10m, 10m, 10m, "KG", 1m,
                    0m, 0m, 0m, 0m, null, 0m, 0m, 0m, null, 0m, 0m, 0m, null, 0m, 0m, 0m, null, 100m, 18m, 18m, 0m, 0m, 0m, 0m, 0m, 0m);
                servico.insertNotaCompraPagamento(idNota, 1, "555/1", DateTime.Today.AddDays(30), 100m);
                servico.insertNotaCompraEvento(idNota, "Ciência", "PROT1", DateTime.Today, DateTime.Now, "NSU2", null);

                // Each getter is checked against one value that was written: the access key, the
                // item's ICMS of 18 and the payment of 100.
                Assert.Equal(idNota, servico.getNotaCompraByChaveAcesso("CHAVE-NFE-1").IDNOTACOMPRA);
                Assert.Equal(18m, servico.getNotaCompraItemByIdNotaCompra(idNota).Single().VALORICMS);
                Assert.Equal(100m, servico.getNotaCompraPagamentoByIdNotaCompra(idNota).Single().VALORPAGAMENTO);
                // With a single payment the highest sequence is 1, and a single event carries
                // protocol PROT1.
                Assert.Equal(1, servico.scalarNotaCompraPagamentoMaxSeqByIdNotaCompra(idNota));
                Assert.Equal(1, servico.scalarNotaCompraEventoCountByNumProtocolo("PROT1"));
                // The relation is keyed by the SEFAZ product name, so the update and the read both
                // use "Papel A4"; IDNATFIN goes from 1 to 2.
                servico.insertNotaCompraRelacProduto("Papel A4", 50, null, 1, 1m);
                servico.updateNotaCompraRelacProdutoIdNatFinByNomeProdutoSefaz("Papel A4", 2);
                Assert.Equal(2, servico.getNotaCompraRelacProdutoByNomeProdutoSefaz("Papel A4").IDNATFIN);
            }
        }

        [Fact]
        public void NotaCompra_PesquisaPorHomologacaoOcultaSoAsCanceladas()
        {
            using (var banco = new BancoTeste())
            {
                // RELCANCELADO 0, 1 and 2 mark normal, returned and cancelled. Each note below
                // uses its status code as its number as well, so results can be told apart by
                // NUMERONOTA.
                banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCANCELADO) VALUES ('N', 'Normal', 0), ('D', 'Devolvida', 1), ('C', 'Cancelada', 2)");
                banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, IDCLIENTE, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (@p0, 'Fábrica', 900, 1, 0, 0, 0)", Empresa);
                var servico = new ServicoCompra();
                foreach (var status in new[] { "N", "D", "C" })
                    servico.insertNotaCompra(Empresa, 10, "123", "Fornecedor", status, status, DateTime.Today, DateTime.Today, null, null,
                        10m, 10m, null, null, null, null, "ANA", 1, null, null, "Compra", "CHAVE-" + status, "NSU1", true);
                var empresas = new List<BD_Empresa> { new BD_Empresa { IDEMP = Empresa } };

                // The homologated search drops only the cancelled note, C, and keeps the returned
                // one, D. The NaoCancel variant also drops D, which leaves only N.
                Assert.Equal(new[] { "D", "N" }, servico.getNotaCompraScriptPesqByIsHomologado(true, empresas).Select(n => n.NUMERONOTA).OrderBy(n => n).ToArray());
                Assert.Equal(new[] { "N" }, servico.getNotaCompraScriptPesqByIsHomologadoNaoCancel(true, empresas).Select(n => n.NUMERONOTA).ToArray());
            }
        }

        [Fact]
        public void Ctrc_EntraImportadoComAsNotasLigadas()
        {
            using (var banco = new BancoTeste())
            {
                // Status ids 1 and 2 must line up with Enumerados.CTRCStatus, since the new CTRC
                // is expected to come back as IMPORTADO.
                banco.Executar("INSERT INTO CTRCSTATUS (IDSTATUSCTRC, DESCRICAO, ISCANCELADO) VALUES (1, 'IMPORTADO', 0), (2, 'CANCELADO', 1)");
                var servico = new ServicoCompra();
                // The list of access keys must come back as one relation row per key, which the
                // sorted comparison below checks.
                int idCtrc = servico.inserirCTRC(null, "111", "Transportadora", "222", "Remetente", "333", "Destinatário", 77, 1, "CHAVE-CTE-1",
                    10m, 1000m, 50m, DateTime.Today, 12m, "2353", false, false, 1, null, null, null, null, null,
                    new List<string> { "CHAVE-NFE-1", "CHAVE-NFE-2" }, Empresa, 6m, "NSU1");

                Assert.Equal((int)Enumerados.CTRCStatus.IMPORTADO, servico.getCTRCByIdCTRC(idCtrc).IDSTATUSCTRC);
                Assert.Equal(new[] { "CHAVE-NFE-1", "CHAVE-NFE-2" }, servico.getCTRCNotaRelacByIdCTRC(idCtrc).Select(r => r.NOTACHAVEACESSO).OrderBy(c => c).ToArray());

                servico.updateCtrcHomologarByIdCtrc(idCtrc, null, true, true, true);
                Assert.True(servico.getCTRCByIdCTRC(idCtrc).ISHOMOLOGADO);
                Assert.Equal(new[] { "TODOS", "IMPORTADO", "CANCELADO" }, servico.getCtrcStatusComTodos().Select(s => s.DESCRICAO).ToArray());

                // A UF do destinatário é a do primeiro endereço do cliente com o CNPJ.
                banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOME, CNPJCPF, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (10, 'Destinatário', '333', 'ANA', '')");
                banco.Executar("INSERT INTO ENDERECO (IDENDERECO, IDCLIENTE, IDENDTIPO, UF) VALUES (5, 10, 1, 'MG'), (6, 10, 1, 'SP')");
                // The CNPJ 333 given at insert is what ties the CTRC to client 10. Of its
                // addresses 5 (MG) and 6 (SP), MG is expected.
                Assert.Equal("MG", servico.getCtrcScriptByIdCtrc(idCtrc, new List<BD_Empresa> { new BD_Empresa { IDEMP = Empresa } }).Single().UFDESTINATARIO);
            }
        }

        [Fact]
        public void ProdutoSimplesEInventario_SaldoInicialEApuracao()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO PRODUTO (IDPROD, NOMEFANTASIA, CODUND, CODFORMAFISCAL, ISFATURAFRANQUIA, ISINVENTARIAVEL, COMPRAVENDA, ATIVO) VALUES (60, 'Bobina', 'KG', 'P', 0, 1, 0, 1)");
                var servico = new ServicoCompra();
                // The returned id is the key used to read the simple product back.
                int idSimples = servico.insertProdutoSimples("Cola", "UN");
                Assert.Equal("Cola", servico.getProdutoSimplesByIdProdSimples(idSimples).NOMEPRODUTOSIMPLES);

                // A counting with no apuração for product 60 is treated as its initial balance, so
                // the existence scalar returns that same IDESTOQUE.
                int idEstoque = servico.insertInventario(Empresa, 60, 40m, 0m, 0m, 2.5m, null);
                Assert.Equal(idEstoque, servico.scalarInventarioIdEstoqueByExisteSaldoInicial(60, Empresa));
                var linha = servico.getInventarioScriptByImplantarSaldo(DateTime.Today, Empresa).Single(r => r.IDPROD == 60);
                Assert.Equal(40m, linha.SALDOINICIALKG);
                // After the initial balance is updated to 50 kg at 2.5, the overload that takes
                // quantity and price finds exactly one matching apuração, and the overload without
                // them also finds one.
                servico.updateInventarioSaldoInicial(60, 50m, 2.5m, Empresa);
                Assert.Equal(1, servico.scalarInventarioApuracaoCountByExisteSaldoInicial(60, 50m, 2.5m, Empresa));
                Assert.Equal(1, servico.scalarInventarioApuracaoCountByExisteSaldoInicial(60, Empresa));

                // One period inserted for the company makes the started-period count 1.
                servico.insertPeriodoApuracao(Empresa, DateTime.Today.AddMonths(-1), null, "ANA");
                Assert.Equal(1, servico.scalarPeriodoApuracaoCountByIniciada(Empresa));
            }
        }

        [Fact]
        public void Inventario_ContagensDoMesmoGrupoContamEntradasEFinalUmaVez()
        {
            using (var banco = new BancoTeste())
            {
                banco.Executar("INSERT INTO PRODUTO (IDPROD, NOMEFANTASIA, CODUND, CODFORMAFISCAL, ISFATURAFRANQUIA, ISINVENTARIAVEL, COMPRAVENDA, ATIVO) VALUES (60, 'Bobina', 'KG', 'P', 0, 1, 0, 1)");
                banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCANCELADO) VALUES ('N', 'Normal', 0)");
                var servico = new ServicoCompra();
                // One note of 20 with a product 60 item supplies the entries. Every output row
                // expects the same 10 kg and 20, so entries are counted once per row, not once per
                // counting.
                int idNota = servico.insertNotaCompra(Empresa, 10, "123", "Fornecedor", "555", "N", DateTime.Today, DateTime.Today, null, DateTime.Today,
                    20m, 20m, null, null, null, null, "ANA", 1, null, null, "Compra", "CHAVE-NFE-1", "NSU1", true);
                servico.insertNotaCompraItem(Empresa, idNota, 1, 60, null, "P1", "Bobina", "1101", "4811", 2m, 2m, 10m, 10m, "KG", 1m,
                    0m, 0m, 0m, 0m, null, 0m, 0m, 0m, null, 0m, 0m, 0m, null, 0m, 0m, 0m, null, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                // Duas contagens sem apuração, duas de uma apuração fechada em 25 kg e uma de outra ainda sem quantidade final.
                servico.insertInventario(Empresa, 60, 40m, 0m, 0m, 2m, null);
                servico.insertInventario(Empresa, 60, 30m, 0m, 0m, 2m, null);
                // The closed apuração has QUANTFINAL 25, which must show as its FINALKG; its
                // countings of 4 and 6 sum to the row's 10 kg initial balance.
                int fechada = servico.insertInventarioApuracao(60, 10m, 25m, 2m, 2m, DateTime.Today, 1, "ANA", Empresa);
                servico.insertInventario(Empresa, 60, 4m, 0m, 0m, 2m, fechada);
                servico.insertInventario(Empresa, 60, 6m, 0m, 0m, 2m, fechada);
                // The open apuração is inserted with 0 and then forced to a null QUANTFINAL. Its
                // expected FINALKG of 0 shows that null is read as zero.
                int aberta = servico.insertInventarioApuracao(60, 0m, 0m, 2m, 2m, DateTime.Today, 0, "ANA", Empresa);
                servico.insertInventario(Empresa, 60, 1m, 0m, 0m, 2m, aberta);
                banco.Executar("UPDATE INVENTARIOAPURACAO SET QUANTFINAL = NULL WHERE IDAPURACAO = @p0", aberta);

                // Ordering by IDAPURACAO with null as 0 puts the countings with no apuração first
                // (40 + 30 = 70), then the closed group (4 + 6 = 10), then the open group (1).
                // This order relies on the closed apuração getting the lower id because it was
                // inserted first.
                var linhas = servico.getInventarioScriptByImplantarSaldo(DateTime.Today, Empresa).OrderBy(r => r.IDAPURACAO ?? 0).ToList();
                Assert.Equal(new decimal[] { 70m, 10m, 1m }, linhas.Select(r => r.SALDOINICIALKG).ToArray());
                Assert.Equal(new decimal[] { 10m, 10m, 10m }, linhas.Select(r => r.ENTRADASKG).ToArray());
                Assert.Equal(new decimal[] { 20m, 20m, 20m }, linhas.Select(r => r.ENTRADASRS).ToArray());
                Assert.Equal(new decimal[] { 0m, 25m, 0m }, linhas.Select(r => r.FINALKG).ToArray());
            }
        }

        #endregion

        #region T1 T2 T3 T4

        [Fact]
        public void TipoMovimento_PorIdCodigoRelacaoETributacaoDeServico()
        {
            using (var banco = new BancoTeste())
            {
                semearTributacao(banco);
                // A relation from origin type 3 to type 7, so the lookup by origin 3 returns only
                // type 7.
                banco.Executar("INSERT INTO TIPOMOVIMENTORELAC (IDEMP, IDTIPOMOVORIG, IDTIPOMOVDEST) VALUES (1, 3, @p0)", TipoMov);
                banco.Executar("INSERT INTO TIPOMOVIMENTOTRIBUTACAOSERVICO (IDTRIBSERVICO, CODTRIBSERVICO, DESCRICAO) VALUES (3, '14.01', 'Serviço gráfico')");
                var servico = new ServicoContabil();

                var tipoMov = servico.getTipoMovimentoByIdTipoMov(TipoMov);
                Assert.Equal("2.2.01", tipoMov.CODTIPOMOV);
                Assert.Equal(TipoMov, servico.getTipoMovimentoByCodTipoMov("2.2.01", Empresa).IDTIPOMOV);
                Assert.Equal(new[] { TipoMov }, servico.getTipoMovimentoByRelacOrig(3).Select(t => t.IDTIPOMOV).ToArray());
                // IDTRIBSERVICO 3 on the seeded movement type leads to the service code 14.01
                // inserted just above.
                Assert.Equal("14.01", servico.getTipoMovimentoTributacaoServicoByIdTribServico(tipoMov.IDTRIBSERVICO.Value).CODTRIBSERVICO);
            }
        }

        [Fact]
        public void Natureza_EscolhidaPelaEmpresaTipoMovimentoClienteEProduto()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);

                // Client 10 is a contributor, so only nature 101 is chosen. The lookup by movement
                // type code returns both natures because no client takes part in it.
                var naturezas = servico.getTributoRelByMovClieProd(Empresa, TipoMov, "10", 50);
                Assert.Equal(new[] { 101 }, naturezas.Select(n => n.IDNAT).ToArray());
                Assert.Equal(new[] { "5.101.01", "5.101.02" }, servico.getDNaturezaByTipoMovimento(Empresa, "2.2.01").Select(n => n.CODNAT).OrderBy(c => c).ToArray());

                // Na pesquisa, a região da natureza é a de menor coligada; sem região, DESCREGIAO nulo.
                banco.Executar("INSERT INTO DREGIAO (CODCOLIGADA, IDREGIAO, DESCRICAO) VALUES (2, 1, 'Outra'), (1, 1, 'Sudeste')");
                banco.Executar("UPDATE DNATUREZA SET IDREGIAO = 1 WHERE IDNAT = 101");
                var pesquisa = servico.getDNaturezaPesquisasByTodos(new List<BD_Empresa> { new BD_Empresa { IDEMP = Empresa } });
                // Only nature 101 got region 1, so ordering by IDNAT puts Sudeste first and null
                // second.
                Assert.Equal(new[] { "Sudeste", null }, pesquisa.OrderBy(n => n.IDNAT).Select(n => n.DESCREGIAO).ToArray());
            }
        }

        [Fact]
        public void OutrosValores_GravaOValorDoItem()
        {
            using (var banco = new BancoTeste())
            {
                // The asserted columns show where the arguments land: IDPED 5, IDSEQITEM 2,
                // IDTIPOOUTROSVALORES 4 and VALOROUTROS 12.5.
                new ServicoContabil().insertItemOutrosValores(Empresa, null, 5, null, 2, 4, 12.5m);

                // The row is read through a new context, not through the service, so the check
                // sees what was stored.
                var linha = ConexaoEntity.criarInstanciaUNIPRODEntities().ITEMOUTROSVALORES.Single();
                Assert.Equal(new object[] { 5, 2, 4, 12.5m }, new object[] { linha.IDPED, linha.IDSEQITEM, linha.IDTIPOOUTROSVALORES, linha.VALOROUTROS });
            }
        }

        [Fact]
        public void Tributos_IpiDoItemEntraNoIcms()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);
                semearIcms(banco);

                // Client 11 gets nature 102 with the same 10% IPI: the base is 10 × 5 + 8 − 3 =
                // 55, so IPI is 5.5. Rule 2 adds that IPI to the ICMS base, giving 60.5, and 60.5
                // × 12% = 7.26.
                var ipi = servico.getTribIPI(TipoMov, "11", 50, 10m, 5m, 20m, 8m, 3m);
                var icms = servico.getTribICMS(Empresa, "11", TipoMov, ipi.Valor.Value, 10m, 5m, 20m, 8m, 3m);

                Assert.Equal(5.5m, ipi.Valor);
                Assert.Equal(60.5m, icms.Base);
                Assert.Equal(7.26m, icms.Valor);
            }
        }

        #endregion

        #region Regras dos tributos

        [Fact]
        public void Ipi_BaseDaNaturezaVezesAliquotaSomaAosTotais()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);

                // Base = 10 × 5 + frete 8 (a natureza põe o frete) − desconto 3; o clichê fica fora.
                var ipi = servico.getTribIPI(TipoMov, "10", 50, 10m, 5m, 20m, 8m, 3m);
                // 10% of 55 gives 5.5. IdBase reports nature 101 as the source of the base.
                Assert.Equal(new decimal?[] { 55m, 10m, 5.5m }, new[] { ipi.Base, ipi.Aliquota, ipi.Valor });
                Assert.Equal(101, ipi.IdBase);
                // Both flags being 1 means the IPI adds to the fiscal and the financial totals.
                Assert.Equal(1, ipi.AfetaTotalFiscal);
                Assert.Equal(1, ipi.AfetaTotalFinanceiro);

                // Tipo de IPI que não calcula: alíquota e valor zero.
                banco.Executar("INSERT INTO TipoIPI (CODCOLIGADA, CODTIPOIPI, DESCTIPOIPI, Calcula) VALUES (0, 'I', 'Isento', 0)");
                banco.Executar("UPDATE DNATUREZA SET TIPOIPI = 'I' WHERE IDNAT = 101");
                // The inputs are unchanged; only the nature's TIPOIPI now points to a type whose
                // Calcula is 0.
                Assert.Equal(0m, servico.getTribIPI(TipoMov, "10", 50, 10m, 5m, 20m, 8m, 3m).Valor);
            }
        }

        [Fact]
        public void Ipi_SemNaturezaParaOItemVemNulo()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);

                // A client id with no matching client gives no nature, so Valor is null. With
                // USATRIBUTO off, even a valid client gives no base.
                Assert.Null(servico.getTribIPI(TipoMov, "999", 50, 10m, 5m, 0m, 0m, 0m).Valor);
                banco.Executar("UPDATE TIPOMOVIMENTO SET USATRIBUTO = 0");
                Assert.Null(servico.getTribIPI(TipoMov, "10", 50, 10m, 5m, 0m, 0m, 0m).IdBase);
            }
        }

        [Fact]
        public void Icms_IpiNaBaseSoOndeARegraManda_AliquotaInternaOuInterestadual()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);
                semearIcms(banco);

                // Contribuinte em MG: regra 1 (sem IPI), alíquota interna 18%.
                var contribuinte = servico.getTribICMS(Empresa, "10", TipoMov, 5.5m, 10m, 5m, 20m, 8m, 3m);
                // Base 10 × 5 + 8 − 3 = 55, with the 5.5 IPI left out; 55 × 18% = 9.9.
                Assert.Equal(new decimal?[] { 55m, 18m, 9.9m }, new[] { contribuinte.Base, contribuinte.Aliquota, contribuinte.Valor });
                Assert.Equal(new int?[] { 1, 1 }, new[] { contribuinte.IdBase, contribuinte.IdAliquota });

                // Não contribuinte em SP: regra 2 (com IPI), alíquota interestadual 12%.
                var naoContribuinte = servico.getTribICMS(Empresa, "11", TipoMov, 5.5m, 10m, 5m, 20m, 8m, 3m);
                // Rule 2 adds the IPI, giving 55 + 5.5 = 60.5, and the SP row supplies 12%.
                Assert.Equal(new decimal?[] { 60.5m, 12m }, new[] { naoContribuinte.Base, naoContribuinte.Aliquota });
                Assert.Equal(new int?[] { 2, 2 }, new[] { naoContribuinte.IdBase, naoContribuinte.IdAliquota });

                // Redução de base da alíquota.
                banco.Executar("UPDATE TRIBICMSALIQ SET REDUCAOBASEICMS = 20 WHERE IDICMSALIQ = 1");
                // A 20% reduction brings the contributor base from 55 down to 55 × 0.8 = 44.
                Assert.Equal(44m, servico.getTribICMS(Empresa, "10", TipoMov, 5.5m, 10m, 5m, 20m, 8m, 3m).Base);
            }
        }

        [Fact]
        public void Icms_SemRegraDeBaseVemNulo()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);
                semearIcms(banco);
                // Ending rule 1 yesterday leaves contributor 10 with no matching base rule, since
                // rule 2 is for non-contributors. The result then has null IdBase and Valor, not
                // zero.
                banco.Executar("UPDATE TRIBICMSBASE SET FIMVIGENCIA = @p0 WHERE IDICMSBASE = 1", DateTime.Today.AddDays(-1));

                var icms = servico.getTribICMS(Empresa, "10", TipoMov, 0m, 10m, 5m, 0m, 0m, 0m);
                Assert.Null(icms.IdBase);
                Assert.Null(icms.Valor);
            }
        }

        [Fact]
        public void Natureza_ClienteNaoContribuinteRecebeOCstDaTabela()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);
                semearIcms(banco);

                // Non-contributor 11 gets nature 102 with CST 41. The direct rate lookup by
                // company, taxation 3, operation 1, SP, contributor 0 and finality 1 reaches the
                // same 41, even though that row stores -1 for finality.
                var natureza = servico.getTributoRelByMovClieProd(Empresa, TipoMov, "11", 50).Single();
                Assert.Equal(102, natureza.IDNAT);
                Assert.Equal("41", natureza.BD_DNatureza.SITTRIBUTARIA);
                Assert.Equal("41", servico.getTribICMSAliqByEmpProdTribUFContribuinteFinalidade(Empresa, 3, 1, "SP", 0, 1).CSTICMS);
            }
        }

        [Fact]
        public void Natureza_ClienteAlvoPelaCidadeEFiltrosDaNatureza()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);
                // Client A7 exists only in CLIENTEALVO and is placed through the city code now set
                // on city 200. As a type 2 non-contributor it gets nature 102.
                banco.Executar("UPDATE CIDADE SET CODIBGE = '3550308' WHERE IDCIDADE = 200");
                banco.Executar("INSERT INTO CLIENTEALVO (IDCLIENTE, NOME, UF, CODMUNICIPIO, IDCLIENTETIPO, ISCONTRIBUINTE) VALUES ('A7', 'Alvo', 'SP', '3550308', 2, 0)");
                // Moving 101 to region 2 excludes it for client 10, whose city is in region 1, so
                // that lookup comes back empty.
                banco.Executar("UPDATE DNATUREZA SET IDREGIAO = 2 WHERE IDNAT = 101");

                Assert.Equal(new[] { 102 }, servico.getTributoRelByMovClieProd(Empresa, TipoMov, "A7", 50).Select(n => n.IDNAT).ToArray());
                // Natureza de outra região fica fora; de outro tipo de produto também.
                Assert.Empty(servico.getTributoRelByMovClieProd(Empresa, TipoMov, "10", 50));
                // Product type 04 no longer matches product 50's taxation 03, so A7 also gets
                // nothing.
                banco.Executar("UPDATE DNATUREZA SET TIPOPRD = '04' WHERE IDNAT = 102");
                Assert.Empty(servico.getTributoRelByMovClieProd(Empresa, TipoMov, "A7", 50));
            }
        }

        [Fact]
        public void Natureza_TipoMovimentoInexistenteLancaErro()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);

                // An unknown movement type makes the lookup throw rather than return an empty
                // list.
                var erro = Assert.ThrowsAny<Exception>(() => servico.getTributoRelByMovClieProd(Empresa, 999, "10", 50));
                Assert.Contains("erro ao obter tributo", erro.Message);
            }
        }

        [Fact]
        public void TributosSemParametros_LemOQueOBancoGuarda()
        {
            using (var banco = new BancoTeste())
            {
                var servico = semearTributacao(banco);
                semearIcms(banco);
                // Regime 1 selects the TRIBISSRF row with EMITENTEISOPTANTEPELOSIMPLES 1, which
                // withholds.
                banco.Executar("UPDATE EMPRESA SET CODREGIMETRIBUTARIO = 1");
                // Parameter row for company 1 with IDMOV 0, holding the PIS, COFINS and ISS rates
                // that the parameterless getters read.
                banco.Executar("INSERT INTO ZZGPARAMS (IDPARAMS, IDEMP, IDMOV, AliqPIS, AliqCOFINS, AliqISS) VALUES (1, 1, 0, 0.65, 3, 5)");
                banco.Executar("INSERT INTO TRIBISSRF (EMITENTEISOPTANTEPELOSIMPLES, ISSRETIDO) VALUES (1, 1), (0, 0)");
                banco.Executar("INSERT INTO TRIBIRRF (IDIRRF, IDTRIBSERVICO, ALIQIRRF) VALUES (1, 3, 1.5)");
                banco.Executar("INSERT INTO ESTADO (SIGLA, FCP, ALIQINTERNA) VALUES ('MG', 2, 18)");
                banco.Executar("UPDATE CLIENTETIPO SET DIFAL = 1, DIFALORIGEM = 0, DIFALDESTINO = 100 WHERE IDCLIENTETIPO = 2");

                // These getters give rates only; Valor stays null because no amount is involved.
                Assert.Equal(new decimal?[] { 0.65m, 3m, 5m }, new[] { servico.getTribPIS().Aliquota, servico.getTribCOFINS().Aliquota, servico.getTribISS().Aliquota });
                Assert.Null(servico.getTribPIS().Valor);
                var issRetido = servico.getTribISSRF();
                // Withheld ISS takes the 5% ISS rate, and AfetaTotalFinanceiro -1 means it
                // subtracts from the financial total.
                Assert.Equal(5m, issRetido.Aliquota);
                Assert.Equal(-1, issRetido.AfetaTotalFinanceiro);
                Assert.Equal(1.5m, servico.getTribIRRF().Aliquota);
                // The 2% comes from the only ESTADO row, MG.
                Assert.Equal(2m, servico.getTribFCP().Aliquota);
                var difal = servico.getTribDifalICMS();
                // Origin and destination shares come from client type 2, the only type with DIFAL
                // set.
                Assert.Equal(new decimal?[] { 0m, 100m }, new[] { difal.AliqPartICMSOrigem, difal.AliqPartICMSDestino });
                Assert.Equal("0", servico.scalarCodSitTribICMS());

                // Emitente fora do Simples: a tabela diz que não retém.
                banco.Executar("UPDATE EMPRESA SET CODREGIMETRIBUTARIO = 3");
                // Only the regime changed, so the zero rate comes from moving to the TRIBISSRF row
                // with 0 and 0.
                Assert.Equal(0m, servico.getTribISSRF().Aliquota);
            }
        }

        #endregion
    }
}
