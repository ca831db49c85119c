/*
 * Drives ServicoFinanceiro against a BancoTeste database. Each test seeds companies, sellers,
 * clients and other lookup rows with raw SQL through BancoTeste.Executar. It then creates
 * duplicates, statement entries, acertos and credits through the service and checks what the
 * service's queries, updates and scalars return. Some results are read straight from the entity
 * sets of ConexaoEntity.criarInstanciaUNIPRODEntities() instead of through the service. The insert
 * helpers fill their dates from the fixed day Dia, so each period filter can be pinned to it or to
 * a few days around it.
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
    public class FinanceiroTests
    {
        /// <summary>
        /// Reference day for the tests: the insert helpers use it for issue and compensation dates,
        /// and every period query passes Dia or a day near it.
        /// </summary>
        private static readonly DateTime Dia = new DateTime(2026, 3, 10);

        #region Dados dos testes

        /// <summary>
        /// Builds the company filter list the service methods take, with only IDEMP set on each
        /// entry.
        /// </summary>
        private static List<BD_Empresa> Empresas(params int[] ids)
        {
            return ids.Select(id => new BD_Empresa { IDEMP = id }).ToList();
        }

        /// <summary>Empresas 1 e 2, vendedor 7 (comissão 2,5%), cliente 5 dele e cliente 6 sem vendedor.</summary>
        private static void SemearCadastros(BancoTeste banco)
        {
            banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (@p0, @p1, 1, 0, 0, 0)", 1, "Matriz");
            banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (@p0, @p1, 1, 0, 0, 0)", 2, "Filial");
            banco.Executar("INSERT INTO VENDEDOR (IDVEN, NOME, COMISSAO1, CODUSUARIO) VALUES (@p0, @p1, @p2, @p3)", 7, "Rui", 2.5m, "RUI");
            banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOMEFANTASIA, IDVEN, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (@p0, @p1, @p2, @p3, @p4)", 5, "Padaria", 7, "ANA", "");
            // Client 6 has no seller, which is why it never appears in seller 7's representative
            // commission.
            banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOMEFANTASIA, IDVEN, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (@p0, @p1, @p2, @p3, @p4)", 6, "Mercado", null, "ANA", "");
        }

        /// <summary>Duplicata pela sobrecarga mais curta do serviço; o que o teste não diz vai zerado.</summary>
        private static void InserirDuplicata(ServicoFinanceiro servico, int idDup, int idEmp, string numero, int? idCliente,
            decimal valorBruto, int? idPed = null, int? idNota = null, DateTime? dataBaixa = null,
            decimal valorDevolucao = 0, bool isRecebimento = true, string cnpj = null)
        {
            // Positional call to insertDuplicata. valorBruto fills two consecutive value slots,
            // one date slot gets Dia + 30, and idCliente, idPed, idNota, dataBaixa,
            // valorDevolucao, isRecebimento, cnpj and idEmp each land in a fixed position.
            // Reordering this argument list changes what every test seeds.
            servico.insertDuplicata(idDup, numero, null, null, null, null, isRecebimento, 1, null, idPed, idNota,
                null, Dia, Dia.AddDays(30), Dia, dataBaixa, Dia.AddDays(30), null,
                valorBruto, valorBruto, 0, 0, 0, 0, 0, 0, valorDevolucao, 0,
                idCliente, null, 1, null, null, null, false, null, null, null,
                "ANA", "ANA", Dia, cnpj, false, 1, idEmp);
        }

        private static void InserirExtrato(ServicoFinanceiro servico, int idExtrato, int? idEmp, int idCaixa, decimal valor,
            DateTime? dataCompensacao, string historico = "Lançamento", int? idNatFin = null, int? idExtratoTransf = null,
            string cnpjEmitente = null, int idStatusExtrato = 1, DateTime? dataAuditoria = null)
        {
            // cnpjEmitente != null is passed as a flag next to the CNPJ itself.
            // getExtratoByAvulsoData and the export's stand-alone line pick up only entries
            // inserted with a CNPJ, as the tests below show. The statement status defaults to 1.
            servico.insertExtrato(idEmp, idExtrato, 0, historico, idCaixa, valor, Dia, dataCompensacao, null,
                idExtratoTransf, idNatFin, null, cnpjEmitente != null, cnpjEmitente, idStatusExtrato, dataAuditoria);
        }

        /// <summary>Pedido do vendedor 7 na empresa idEmp, com um item por (produto, valor líquido, IPI).</summary>
        private static void SemearPedido(BancoTeste banco, int idPed, int idEmp, decimal valorLiquido, params (int idSeqItem, int idProd, decimal valor, decimal ipi)[] itens)
        {
            // Every order is for client 5 and seller 7, and seller 7's 2.5% rate drives the
            // representative commission.
            banco.Executar("INSERT INTO PEDIDO (IDPED, IDEMP, IDCLIENTE, NUMEROPED, IDVEN, VALORLIQUIDO, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDNAT, IDTIPOMOV) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                idPed, idEmp, 5, "P" + idPed, 7, valorLiquido, "F", "A", "ANA", 1, 1);
            // Each item stores one amount as its gross, financial and net value. Its IPI is what
            // the seller commission subtracts: 600 − 100 = 500 in the N5 test.
            foreach (var item in itens)
                banco.Executar("INSERT INTO PEDIDOITEM (IDSEQITEM, IDEMP, IDPED, IDPROD, IDEDICAO, IDNAT, ISBALCAO, CODSTATUSPROD, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO, VALORIPI) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                    item.idSeqItem, idEmp, idPed, item.idProd, 1, 1, false, "A", item.valor, item.valor, item.valor, item.ipi);
        }

        /// <summary>Grupos de comissão 1 (Rótulos, 5%) e 2 (Caixas, 2%); produto 100 no grupo 1, 200 no 2, 300 sem grupo.</summary>
        private static void SemearGruposComissao(BancoTeste banco)
        {
            banco.Executar("INSERT INTO GrupoComissao (CODCOLIGADA, IDGrupo, NomeGrupo, COMISSAO) VALUES (@p0, @p1, @p2, @p3)", 1, 1, "Rótulos", 5m);
            banco.Executar("INSERT INTO GrupoComissao (CODCOLIGADA, IDGrupo, NomeGrupo, COMISSAO) VALUES (@p0, @p1, @p2, @p3)", 1, 2, "Caixas", 2m);
            // Product 300 has no commission group, so its sales earn no group commission.
            foreach (var produto in new (int id, int? grupo)[] { (100, 1), (200, 2), (300, null) })
                banco.Executar("INSERT INTO PRODUTO (IDPROD, IDGRUPOCOMISSAO, CODUND, CODFORMAFISCAL, ISFATURAFRANQUIA) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    produto.id, produto.grupo, "UN", "F", false);
        }

        #endregion

        #region Jobs N1–N9

        [Fact]
        public void N1_CaixasCaixaPadraoEBanco()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO BANCO (IDBANCO, NOMEBANCO, CODIGOBANCO, IDEMP) VALUES (@p0, @p1, @p2, @p3)", 3, "Banco X", "341", 1);
                banco.Executar("INSERT INTO CAIXA (IDCAIXA, DESCRICAO, ATIVA, IDBANCO, GERABOLETO, IDEMP) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", 1, "Conta X", 1, 3, 1, 1);
                banco.Executar("INSERT INTO CAIXA (IDCAIXA, DESCRICAO, ATIVA, IDBANCO, GERABOLETO, IDEMP) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", 2, "Cofre", 0, null, 0, 1);
                banco.Executar("INSERT INTO ZZGPARAMS (IDPARAMS, IDEMP, IDMOV) VALUES (@p0, @p1, @p2)", 1, 1, 0);
                var servico = new ServicoFinanceiro();

                // Only caixa 1 has ATIVA 1, so caixa 2 is left out.
                Assert.Equal(new[] { 1 }, servico.getCaixaByIdEmpAtivo(1).Select(c => c.IDCAIXA).ToArray());
                // Each call adds to the audited balance: 0 + 150 − 50 = 100.
                servico.updateCaixaSomaSaldoAudByCaixaEmp(1, 1, 150m);
                servico.updateCaixaSomaSaldoAudByCaixaEmp(1, 1, -50m);
                Assert.Equal(100m, servico.getCaixaByIdCaixaIdEmp(1, 1).SALDOAUDITADO);
                // Points params row 1 at caixa 2, so the default-caixa query then returns Cofre.
                servico.updateCaixaPadraoByIdParams(1, 2);
                Assert.Equal("Cofre", servico.getCaixaPadraoByTodos().Single().DESCRICAOCAIXA);
                Assert.Equal("Banco X", servico.getBancoByIdBancoIdEmp(3, 1).NOMEBANCO);
            }
        }

        [Fact]
        public void N2_Duplicatas_GravaLeFiltraEAtualiza()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "1001", 5, 100m);
                InserirDuplicata(servico, 501, 2, "1002", 5, 80m);

                Assert.Equal("1001", servico.getDuplicataByIdDup(500).NUMERO);
                // Duplicata 501 belongs to company 2, so the company-1 filter keeps only 500.
                Assert.Equal(new[] { 500 }, servico.getDuplicataScriptByIdCliente(5, Empresas(1)).Select(d => d.IDDUP).ToArray());
                servico.deleteDuplicataByIdDup(501);
                // A deleted id reads back as null.
                Assert.Null(servico.getDuplicataByIdDup(501));
            }
        }

        [Fact]
        public void N3_DuplicataInadimplente_CopiadaDaDuplicata()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "1001", 5, 100m);

                // Copies duplicata 500 into the delinquent list with the same id and number.
                // Deleting it by id then empties the client's list again.
                servico.insertDuplicataInadByDuplicata(500);
                var inad = servico.getDuplicataInadByIdCliente(5).Single();
                Assert.Equal(500, inad.IDDUP);
                Assert.Equal("1001", inad.NUMERO);
                servico.deleteDuplicataInadByIdDup(500);
                Assert.Empty(servico.getDuplicataInadByIdCliente(5));
            }
        }

        // N3: as listas do acerto de carros trazem a etapa da entrega da linha de tempos mais recente.
        [Fact]
        public void N3_AcertoDeCarros_EtapaDaEntrega()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO NOTA (IDNOTA, IDEMP, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDTIPOMOV, DATASAIDA) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", 30, 1, "F", "E", "ANA", 1, Dia);
                banco.Executar("INSERT INTO DUPSTATUS (IDSTATUSDUP, DESCRICAO, RELCANCELADO, ISPODEBAIXAR, ISCREDITOGERADO) VALUES (@p0, @p1, 0, 1, 0)", 1, "Aberta");
                banco.Executar("INSERT INTO MOVTEMPOSCONFIRMA (CONFIRMAENTREGA, FORMAPG, DESCRICAO, DESCRICAOSIMPLES) VALUES (8, 1, 'Entregue ao cliente', 'Entregue')");
                // Records a delivery-times line for nota 30 with code 8. That code matches the
                // MOVTEMPOSCONFIRMA row above, whose description the query returns.
                new ServicoFaturamento().insertMovTempos(30, Dia, Dia, null, null, null, null, null, 8, true, Dia);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "30/1", 5, 100m, idNota: 30);
                servico.insertDuplicataInadByDuplicata(500);

                // Asked with 8 and 9 for company 1, the query returns the single delinquent
                // duplicata of nota 30 together with its delivery description.
                var acerto = servico.getDupInadAcertoCarroByConfirma(8, 9, Empresas(1)).Single();
                Assert.Equal("Entregue ao cliente", acerto.DESCRICAOSTATUSENTREGA);
            }
        }

        [Fact]
        public void N4_DuplicataCompra_CopiadaDaDuplicata()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "NF77", 6, 40m, isRecebimento: false);

                // The duplicata inserted with isRecebimento false, for client 6, is copied into
                // DUPLICATACOMPRA. The copy is checked directly on the entity set.
                servico.insertDuplicataCompraByDuplicata(500);
                Assert.Equal(6, ConexaoEntity.criarInstanciaUNIPRODEntities().DUPLICATACOMPRA.Single(d => d.IDDUP == 500).IDCLIENTE);
                servico.deleteDuplicataCompraByIdDup(500);
                Assert.Empty(ConexaoEntity.criarInstanciaUNIPRODEntities().DUPLICATACOMPRA);
            }
        }

        [Fact]
        public void N5_ComissaoDoVendedorEDoRepresentante()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                SemearGruposComissao(banco);
                // Order 20 is worth 1100. Product 100 (group 1, 5%) sells at 600 with 100 of IPI,
                // and product 200 (group 2, 2%) sells at 500 with no IPI. Duplicata 500 settles
                // the order on Dia.
                SemearPedido(banco, 20, 1, 1100m, (1, 100, 600m, 100m), (2, 200, 500m, 0m));
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "20/1", 5, 1100m, idPed: 20, dataBaixa: Dia);

                var sintetico = servico.getComissaoVendedor(7, Dia.AddDays(-1), Dia.AddDays(1), 1);
                var rotulos = sintetico.Single(l => l.IDGRUPOCOMISSAO == 1);
                Assert.Equal(500m, rotulos.VALOR);          // 600 - 100 de IPI
                Assert.Equal(25m, rotulos.VALORCOMISSAO);   // 5%
                // Group 2 earns 2% of 500 = 10.
                Assert.Equal(10m, sintetico.Single(l => l.IDGRUPOCOMISSAO == 2).VALORCOMISSAO);
                Assert.Equal("Rui", rotulos.NOME);

                // The per-order view adds up the groups, 25 + 10 = 35, and its end date is the
                // settlement day.
                var analitico = servico.getComissaoVendedorAnalitico(7, Dia.AddDays(-1), Dia.AddDays(1), null).Single();
                Assert.Equal(20, analitico.IDMOV);
                Assert.Equal(35m, analitico.VALORCOMISSAO);
                Assert.Equal(Dia, analitico.DATATERMINO);

                // The representative commission applies the seller's own rate to the whole
                // duplicata value, not a rate per product group.
                var representante = servico.getComissaoRepresentanteScriptByIdven(7, Dia, Dia, Empresas(1)).Single();
                Assert.Equal("Padaria", representante.NOMEFANTASIA);
                Assert.Equal(27.5m, representante.VALORCOMISSAO);   // 2,5% de 1100
            }
        }

        [Fact]
        public void N6_CondicoesDePagamentoTiposENaturezas()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO CONDPAGAMENTO (IDCONDPAG, DESCRICAO, PLANOVENDA, NUMPARCELAS, ISAPRAZOENTREGA) VALUES (@p0, @p1, @p2, @p3, @p4)", 1, "30/60", 1, 2, false);
                banco.Executar("INSERT INTO CONDPAGAMENTO (IDCONDPAG, DESCRICAO, PLANOVENDA, NUMPARCELAS, ISAPRAZOENTREGA) VALUES (@p0, @p1, @p2, @p3, @p4)", 2, "Antecipado", 1, 1, false);
                banco.Executar("INSERT INTO CONDPAGAMENTOPRAZO (IDCONDPAG, NSEQCONDPAG, PERCPAGAMENTO, PRAZO) VALUES (@p0, @p1, @p2, @p3)", 1, 1, 50m, 30);
                banco.Executar("INSERT INTO CONDPAGAMENTOPRAZO (IDCONDPAG, NSEQCONDPAG, PERCPAGAMENTO, PRAZO) VALUES (@p0, @p1, @p2, @p3)", 1, 2, 50m, 60);
                banco.Executar("INSERT INTO CONDPAGAMENTOPRAZO (IDCONDPAG, NSEQCONDPAG, PERCPAGAMENTO, PRAZO) VALUES (@p0, @p1, @p2, @p3)", 2, 1, 100m, 0);
                banco.Executar("INSERT INTO CONDPAGAMENTOEMPRESA (CONDPAGAMENTO_IDCONDPAG, EMPRESA_IDEMP) VALUES (@p0, @p1)", 1, 1);
                banco.Executar("INSERT INTO CONDPAGAMENTOEMPRESA (CONDPAGAMENTO_IDCONDPAG, EMPRESA_IDEMP) VALUES (@p0, @p1)", 2, 1);
                banco.Executar("INSERT INTO NATUREZAFINANCEIRA (IDNATFIN, CODIGO, DESCRICAO, ATIVO) VALUES (@p0, @p1, @p2, @p3)", 4, "1.01", "Vendas", 1);
                var servico = new ServicoFinanceiro();

                // Both conditions are linked to company 1 through CONDPAGAMENTOEMPRESA. Company 2
                // has no link and gets an empty list.
                Assert.Equal(2, servico.getCondPagamentoByIdEmpVenda(1).Count);
                Assert.Empty(servico.getCondPagamentoByIdEmpVenda(2));
                // Only condition 2, a single 100% instalment at term 0, is listed for advances.
                Assert.Equal(new[] { 2 }, servico.getCondPagamentoByIdEmpAdiantamentos(1).Select(c => c.IDCONDPAG).ToArray());
                // The terms of condition 1 come back in sequence order.
                Assert.Equal(new[] { 30, 60 }, servico.getCondPagamentoPrazoByIdCondPag(1).Select(p => p.PRAZO).ToArray());
                Assert.Equal("30/60", servico.scalarCondPagamentoDescByIdCondPag(1));

                Assert.Single(servico.getNaturezaFinanceiraByAtivo(1));
                // Setting ATIVO to 0 drops nature 4 from the active list.
                servico.setNaturezaFinanceiraUpdateAtivo(4, 0);
                Assert.Empty(servico.getNaturezaFinanceiraByAtivo(1));
            }
        }

        [Fact]
        public void N7_AcertosDeDuplicataERelacaoEntreDuplicatas()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO DUPACERTOTIPO (IDACERTOTIPO, DESCRICAO, PERMITELANCAMENTO, ISFECHAMENTOACERTO) VALUES (@p0, @p1, @p2, @p3)", 1, "Dinheiro", true, false);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "1001", 5, 100m);
                InserirDuplicata(servico, 501, 1, "1002", 5, 100m);

                // The next sequence number is the current maximum plus one. It comes out as 1 for
                // the first acerto, so the maximum with no acertos is 0, and then 2.
                servico.insertDupAcerto(500, servico.scalarDupAcertoMaxNSeqAcerto(500) + 1, 1, 60m, null, null, null, null, null, 0, null);
                servico.insertDupAcerto(500, servico.scalarDupAcertoMaxNSeqAcerto(500) + 1, 1, 40m, null, null, null, null, null, 0, null);
                Assert.Equal(new[] { 1, 2 }, servico.getDupAcertoRelByIdDup(500, null).Select(a => a.BD_DupAcerto.NSEQACERTO).ToArray());
                // Each returned relation bundles the acerto with its type row, here Dinheiro.
                Assert.Equal("Dinheiro", servico.getDupAcertoRelByIdDup(500, null).First().BD_DupAcertoTipo.DESCRICAO);

                servico.insertDupRelac(500, 501);
                // Links 500 as the origin and 501 as the related duplicata, so querying by origin
                // returns 501.
                Assert.Equal(new[] { 501 }, servico.getDuplicataByDupRelacOrigem(500).Select(d => d.IDDUP).ToArray());
            }
        }

        [Fact]
        public void N8_Extrato_TransferenciaEntreCaixasEFechamento()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                // Models a transfer of 100 from caixa 1 to caixa 2. Entry 11 points at 10 when
                // inserted, and the update then links 10 to 11.
                InserirExtrato(servico, 10, 1, 1, -100m, Dia, "Transferência para o cofre");
                InserirExtrato(servico, 11, 1, 2, 100m, Dia, "Transferência da conta", idExtratoTransf: 10);
                servico.updateExtratoIdTransfByIdExtrato(10, 11);

                // The lookup returns the entry whose transfer reference is 10, which is entry 11.
                Assert.Equal(11, servico.getExtratoByIdExtratoTransf(10, Empresas(1)).Single().IDEXTRATO);
                Assert.Equal(-100m, servico.getExtratoScriptByFluxoDiarioCaixa(Dia, Dia, 1, 1).Sum(e => e.VALOR));
                Assert.Equal(100m, servico.getExtratoScriptByFluxoDiarioCaixa(Dia, Dia, 2, 1).Sum(e => e.VALOR));
                // Summed over both caixas, the transfer nets −100 + 100 = 0.
                Assert.Equal(0m, servico.getExtratoScriptByFluxoDiarioSintetico(Dia, Dia, Empresas(1)).Sum(e => e.VALOR));

                // The caixa argument 2 reads back as the text "2", and DATA holds only the day,
                // without the 18:00 time.
                servico.insertFechamentoCaixa(1, Dia.AddHours(18), 100m, 80m, 2, "ANA");
                var fechamento = ConexaoEntity.criarInstanciaUNIPRODEntities().FECHAMENTOCAIXA.Single();
                Assert.Equal("2", fechamento.IDCAIXA);
                Assert.Equal(Dia, fechamento.DATA);
            }
        }

        [Fact]
        public void N9_NotasPagasCreditosENumerosCnab()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO NOTA (IDNOTA, IDEMP, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDTIPOMOV) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", 30, 1, "F", "E", "ANA", 1);
                banco.Executar("INSERT INTO BANCO (IDBANCO, NOMEBANCO, IDEMP) VALUES (@p0, @p1, @p2)", 3, "Banco X", 1);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "30/1", 5, 100m, idNota: 30, dataBaixa: Dia);

                // Nota 30's only duplicata is settled, so the job marks the nota P.
                servico.setNotasPagas();
                Assert.Equal("P", ConexaoEntity.criarInstanciaUNIPRODEntities().NOTA.Single().CODSTATUSMOV);

                // InsertCredito returns the new credit's id, which is the one the lookup by
                // company and client finds.
                int idCredito = servico.InsertCredito(1, 5, 25m, Dia, "Devolução", "ANA");
                Assert.Equal(idCredito, servico.getCreditoByIdEmpIdCliente(1, 5).Single().IDCREDITO);
                Assert.Equal("Padaria", servico.getCreditoScriptByTodos(Empresas(1)).Single().NOMEFANTASIACLIENTE);

                servico.InsertDupCnabNumeroCorrespondente(1, 3, 1000, 1999);
                var faixa = servico.GetDupCnabNumeroCorrespondenteByDisponivel(1, 3);
                // The next number is the current one plus one, or for an unused range start − 1 +
                // 1: here 999 + 1 = 1000.
                servico.UpdateDupCnabNumeroCorrespondenteAtualById(faixa.IDNUMEROCORRESPONDENTE, (faixa.NUMEROATUAL ?? faixa.NUMEROINICIO - 1) + 1);
                Assert.Equal(1000L, servico.GetDupCnabNumeroCorrespondenteById(faixa.IDNUMEROCORRESPONDENTE).NUMEROATUAL);
            }
        }

        #endregion

        #region Regras: duplicatas e acertos

        [Fact]
        public void Duplicata_ValorLiquidoDepoisDeDescontoEJuros()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "1001", 5, 100m);
                // Net value is gross − discount + interest: 100 − 10 + 2.5 = 92.5.
                // setDuplicataUpdateValorLiquido returns that value, and the scalar reads the
                // stored one.
                servico.updateDuplicataValorDescontoByIdDup(500, 10m);
                servico.updateDuplicataValorJurosByIdDup(500, 2.5m);

                Assert.Equal(92.5m, servico.setDuplicataUpdateValorLiquido(500));
                Assert.Equal(92.5m, servico.scalarDuplicataValorLiquidoByIdDup(500));
            }
        }

        [Fact]
        public void Acerto_LigadoAoExtratoTrazLancamentoStatusECaixa()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO EXTRATOSTATUS (IDSTATUSEXTRATO, DESCRICAO) VALUES (@p0, @p1)", 1, "Conferido");
                banco.Executar("INSERT INTO CAIXA (IDCAIXA, DESCRICAO, ATIVA, IDEMP) VALUES (@p0, @p1, @p2, @p3)", 2, "Cofre", 1, 1);
                banco.Executar("INSERT INTO DUPACERTOTIPO (IDACERTOTIPO, DESCRICAO, PERMITELANCAMENTO, ISFECHAMENTOACERTO) VALUES (@p0, @p1, @p2, @p3)", 1, "Dinheiro", true, false);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "1001", 5, 100m);
                InserirExtrato(servico, 10, 1, 2, 100m, Dia);
                // The acerto pays the whole 100 and points at extrato 10 and caixa 2. That lets
                // the relation bring in the extrato, its status 1 (Conferido) and the caixa.
                servico.insertDupAcerto(500, 1, 1, 100m, null, null, null, null, 10, 0, 2);

                var acerto = servico.getDupAcertoRelByIdDup(500, null).Single();
                Assert.Equal(10, acerto.BD_Extrato.IDEXTRATO);
                Assert.Equal("Conferido", acerto.BD_ExtratoStatus.DESCRICAO);
                Assert.Equal("Cofre", acerto.BD_Caixa.DESCRICAO);
                // Counting acertos by extrato finds the one just linked.
                Assert.Equal(1, servico.scalarDupAcertoCountByIdExtrato(10));
            }
        }

        #endregion

        #region Regras: extrato

        [Fact]
        public void Extrato_EntradaESaidaEmAbertoAteAAuditoria()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoFinanceiro();
                // Entries 10 (+70) and 11 (−30) are in caixa 1 and entry 12 (+50) is in caixa 2,
                // all with status 1.
                InserirExtrato(servico, 10, 1, 1, 70m, Dia);
                InserirExtrato(servico, 11, 1, 1, -30m, Dia);
                InserirExtrato(servico, 12, 1, 2, 50m, Dia);

                // For (1, 1) the open-entry queries split caixa 1 by sign, positive into entrada
                // and negative into saída. Caixa 2's entry is excluded, and nothing is audited
                // yet.
                Assert.Equal(new[] { 10 }, servico.getExtratoScriptByEmAbertoEntrada(1, 1).Select(e => e.IDEXTRATO).ToArray());
                Assert.Equal(new[] { 11 }, servico.getExtratoScriptByEmAbertoSaida(1, 1).Select(e => e.IDEXTRATO).ToArray());
                Assert.Empty(servico.getExtratoScriptByAuditadoEntradaPeriodoComp(1, 1, Dia, Dia));

                // Setting status 2 with the next day's dates closes entry 10. It leaves the open
                // list and shows up among the audited entries for that day.
                servico.updateExtratoDiarioByIdExtrato(10, 2, Dia.AddDays(1), Dia.AddDays(1));
                Assert.Empty(servico.getExtratoScriptByEmAbertoEntrada(1, 1));
                Assert.Equal(new[] { 10 }, servico.getExtratoScriptByAuditadoEntradaPeriodoComp(1, 1, Dia.AddDays(1), Dia.AddDays(1)).Select(e => e.IDEXTRATO).ToArray());
                Assert.Equal(2, servico.getExtratoByIdEmpIdStatusExtrato(1, 2).Single().IDSTATUSEXTRATO);
            }
        }

        [Fact]
        public void Extrato_FiltroDeEmpresaGuardaSemEmpresaETiraAsOutras()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                InserirExtrato(servico, 10, 1, 1, 10m, Dia);
                InserirExtrato(servico, 11, 2, 1, 20m, Dia);
                InserirExtrato(servico, 12, null, 1, 30m, Dia);

                // Entry 12 has no company and is kept by the company-1 filter; entry 11 of company
                // 2 is dropped.
                var lista = servico.getExtratoScriptByPeriodoData(Dia, Dia, Empresas(1));
                Assert.Equal(new[] { 10, 12 }, lista.Select(e => e.IDEXTRATO).OrderBy(id => id).ToArray());
                Assert.Equal("Matriz", lista.Single(e => e.IDEXTRATO == 10).NOMEEMPRESA);
            }
        }

        [Fact]
        public void Extrato_FiltrosPorMovimentoStatusNaturezaClienteValorEHistorico()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO NATUREZAFINANCEIRAMOVIMENTO (MOVIMENTONATFIN, DESCRICAO) VALUES (@p0, @p1)", 1, "Entrada");
                // Nature 4 has movement 1 (Entrada) and the auxiliary description VENDA, which the
                // last query filters on.
                banco.Executar("INSERT INTO NATUREZAFINANCEIRA (IDNATFIN, CODIGO, DESCRICAO, DESCRICAOAUX, ATIVO, MOVIMENTO) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", 4, "1.01", "Vendas", "VENDA", 1, 1);
                banco.Executar("INSERT INTO DUPACERTOTIPO (IDACERTOTIPO, DESCRICAO, PERMITELANCAMENTO, ISFECHAMENTOACERTO) VALUES (@p0, @p1, @p2, @p3)", 1, "Depósito", true, false);
                var servico = new ServicoFinanceiro();
                // Entry 10 has nature 4, while entry 11 has none.
                InserirExtrato(servico, 10, 1, 1, 100m, Dia, "Depósito da Padaria", idNatFin: 4);
                InserirExtrato(servico, 11, 1, 1, 55m, Dia, "Tarifa", idNatFin: null);
                InserirDuplicata(servico, 500, 1, "1001", 5, 100m);
                // The acerto ties duplicata 500 of client 5 to entry 10, and the client filter
                // follows that link.
                servico.insertDupAcerto(500, 1, 1, 100m, null, null, null, null, 10, 0, 1);

                // Entry 11 has no nature, and only entry 10 comes back. Its movement description
                // comes from NATUREZAFINANCEIRAMOVIMENTO.
                var todos = servico.getExtratoScriptByMovStatusExtPeriodoComp(1, 1, Dia, Dia, Empresas(1));
                Assert.Equal("Entrada", todos.Single().DESCMOVIMENTO);
                Assert.Single(servico.getExtratoScriptByMovStatusExtPeriodoCompNatFin(1, 1, Dia, Dia, 4, Empresas(1)));
                Assert.Single(servico.getExtratoScriptByMovStatusExtPeriodoCompCliente(1, 1, Dia, Dia, 5, Empresas(1)));
                // Client 6 has no acerto on these entries, so its list is empty.
                Assert.Empty(servico.getExtratoScriptByMovStatusExtPeriodoCompCliente(1, 1, Dia, Dia, 6, Empresas(1)));
                Assert.Single(servico.getExtratoScriptByMovStatusExtPeriodoCompValor(1, 1, Dia, Dia, 100m, Empresas(1)));
                // The history filter matches part of the text: "Padaria" inside "Depósito da
                // Padaria".
                Assert.Single(servico.getExtratoScriptByMovStatusExtPeriodoCompHist(1, 1, Dia, Dia, "Padaria", Empresas(1)));
                Assert.Empty(servico.getExtratoScriptByMovStatusExtPeriodoComp(1, 2, Dia, Dia, Empresas(1)));
                Assert.Single(servico.getExtratoScriptByPeriodoDataNatFinAux(Dia, Dia, "VENDA", Empresas(1)));
            }
        }

        [Fact]
        public void Extrato_ExportacaoUmaLinhaPorAcertoELancamentosDoExtrato()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO DUPACERTOTIPO (IDACERTOTIPO, DESCRICAO, PERMITELANCAMENTO, ISFECHAMENTOACERTO) VALUES (@p0, @p1, @p2, @p3)", 1, "Depósito", true, false);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "1001", 5, 60m, cnpj: "11.111.111/0001-11");
                InserirDuplicata(servico, 501, 1, "1002", 6, 40m, cnpj: "22.222.222/0001-22");
                InserirExtrato(servico, 10, 1, 1, 100m, Dia);
                InserirExtrato(servico, 11, 1, 1, -15m, Dia, "Tarifa avulsa", cnpjEmitente: "33.333.333/0001-33");
                servico.insertDupAcerto(500, 1, 1, 60m, null, null, null, null, 10, 0, 1);
                servico.insertDupAcerto(501, 1, 1, 40m, null, null, null, null, 10, 0, 1);

                // The export gives one line per acerto of entry 10 (60 and 40, each with its
                // duplicata's CNPJ), plus one line for entry 11, which has no acerto: 3 lines in
                // all.
                var exportacao = servico.getExtratoExportacaoByPeriodoCompCaixaEmp(Dia, Dia, 1, 1);
                Assert.Equal(3, exportacao.Count);
                Assert.Equal(60m, exportacao.Single(l => l.IDDUP == 500).VALOR);
                Assert.Equal("22.222.222/0001-22", exportacao.Single(l => l.IDDUP == 501).CNPJ);
                // The stand-alone line carries no duplicata id, keeps its own value and shows the
                // issuer CNPJ passed at insert.
                var avulso = exportacao.Single(l => l.IDEXTRATO == 11);
                Assert.Null(avulso.IDDUP);
                Assert.Equal(-15m, avulso.VALOR);
                Assert.Equal("33.333.333/0001-33", avulso.CNPJ);

                // Entry 10's postings are its two acertos in order, for Padaria and Mercado,
                // summing 60 + 40 = 100.
                var lancamentos = servico.getLancamentoExtratoByIdExtrato(10);
                Assert.Equal(new[] { "Padaria", "Mercado" }, lancamentos.Select(l => l.NOMEFANTASIACLIENTE).ToArray());
                Assert.Equal(100m, lancamentos.Sum(l => l.VALORBAIXA));
            }
        }

        [Fact]
        public void Extrato_TransferenciaReligadaValorDiminuidoEApagado()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoFinanceiro();
                InserirExtrato(servico, 10, 1, 1, -100m, Dia);
                InserirExtrato(servico, 11, 1, 2, 100m, Dia, idExtratoTransf: 10);
                InserirExtrato(servico, 12, 1, 1, -100m, Dia);

                // Moves the transfer link from 10 to 12, so entry 11 now answers only to 12.
                servico.updateExtratoTransfByIdTransf(10, 12);
                Assert.Empty(servico.getExtratoByIdExtratoTransf(10, Empresas(1)));
                Assert.Equal(11, servico.getExtratoByIdExtratoTransf(12, Empresas(1)).Single().IDEXTRATO);

                // Subtracts from the current value: 100 − 30 = 70. The absolute set to 90 is then
                // overwritten by updateExtratoDetalhes, which sets 95 and caixa 3.
                servico.updateExtratoDiminuirValorByIdExtrato(11, 30m);
                Assert.Equal(70m, servico.getExtratoByIdExtrato(11).VALOR);
                servico.updateExtratoValorExtratoByIdExtrato(11, 90m);
                servico.updateExtratoDetalhes(11, "Ajustado", 3, 95m, Dia, null, null);
                Assert.Equal(95m, servico.getExtratoByIdExtrato(11).VALOR);
                Assert.Equal(3, servico.getExtratoByIdExtrato(11).IDCAIXA);

                // The second call omits the date, so the stored export date stays Dia while the
                // status becomes 2.
                servico.updateExtratoExportacaoByIdExtrato(11, 1, Dia);
                servico.updateExtratoExportacaoByIdExtrato(11, 2);
                Assert.Equal((short)2, servico.getExtratoByIdExtrato(11).IDSTATUSEXPORTACAO);
                Assert.Equal(Dia, servico.getExtratoByIdExtrato(11).DATAEXPORTACAO);

                servico.deleteExtratoByIdExtrato(11);
                Assert.Null(servico.getExtratoByIdExtrato(11));
            }
        }

        [Fact]
        public void Extrato_AvulsosDoUltimoAno()
        {
            using (var banco = new BancoTeste())
            {
                var servico = new ServicoFinanceiro();
                InserirExtrato(servico, 10, 1, 1, -15m, Dia, cnpjEmitente: "33.333.333/0001-33");
                InserirExtrato(servico, 11, 1, 1, 20m, Dia);

                // Only entry 10 was inserted with a CNPJ, and asking from the day after Dia
                // returns nothing.
                Assert.Equal(new[] { 10 }, servico.getExtratoByAvulsoData(Dia.AddYears(-1)).Select(e => e.IDEXTRATO).ToArray());
                Assert.Empty(servico.getExtratoByAvulsoData(Dia.AddDays(1)));
            }
        }

        #endregion

        #region Regras: comissões

        [Fact]
        public void ComissaoVendedor_SoPedidoComTodasAsDuplicatasBaixadasNoPeriodoEDaEmpresa()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                SemearGruposComissao(banco);
                SemearPedido(banco, 20, 1, 300m, (1, 300, 300m, 0m));
                SemearPedido(banco, 21, 1, 100m, (2, 100, 100m, 0m));
                SemearPedido(banco, 22, 2, 100m, (3, 100, 100m, 0m));
                var servico = new ServicoFinanceiro();
                // Order 20 (300, product 300 with no group) has two duplicatas, settled on Dia and
                // on Dia + 2, with 20 returned on the first. Order 21 leaves 503 unsettled, and
                // order 22 belongs to company 2.
                InserirDuplicata(servico, 500, 1, "20/1", 5, 150m, idPed: 20, dataBaixa: Dia, valorDevolucao: 20m);
                InserirDuplicata(servico, 501, 1, "20/2", 5, 150m, idPed: 20, dataBaixa: Dia.AddDays(2));
                InserirDuplicata(servico, 502, 1, "21/1", 5, 100m, idPed: 21, dataBaixa: Dia);
                InserirDuplicata(servico, 503, 1, "21/2", 5, 100m, idPed: 21);
                InserirDuplicata(servico, 504, 2, "22/1", 5, 100m, idPed: 22, dataBaixa: Dia);

                // Pedido 20 termina na última baixa (Dia + 2); o 21 tem duplicata em aberto; o 22 é da empresa 2.
                Assert.Empty(servico.getComissaoVendedorAnalitico(7, Dia, Dia.AddDays(1), null).Where(l => l.IDMOV == 20));
                var analitico = servico.getComissaoVendedorAnalitico(7, Dia, Dia.AddDays(2), 1);
                var pedido = analitico.Single();
                Assert.Equal(20, pedido.IDMOV);
                Assert.Equal(Dia.AddDays(2), pedido.DATATERMINO);
                Assert.Equal(20m, pedido.VALORDEVOLUCAO);
                Assert.Equal(0m, pedido.VALORCOMISSAO);   // produto sem grupo de comissão
                Assert.Equal("5", pedido.IDCLIENTE);

                // Company 2 returns only order 22, and with no company filter both 20 and 22 come
                // back.
                Assert.Equal(new[] { 22 }, servico.getComissaoVendedorAnalitico(7, Dia, Dia.AddDays(2), 2).Select(l => l.IDMOV).ToArray());
                Assert.Equal(2, servico.getComissaoVendedorAnalitico(7, Dia, Dia.AddDays(2), null).Count);
                // Seller 8 has no seeded rows and gets an empty list.
                Assert.Empty(servico.getComissaoVendedor(8, Dia, Dia.AddDays(2), null));
            }
        }

        [Fact]
        public void ComissaoRepresentante_BaixadasNoPeriodoDosClientesDeleEFiltroDeEmpresa()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                // Only 500 qualifies for company 1: 501 is company 2, 502 is unsettled, 503
                // belongs to client 6 (no seller) and 504 was settled the day before.
                InserirDuplicata(servico, 500, 1, "1001", 5, 1234.56m, dataBaixa: Dia);
                InserirDuplicata(servico, 501, 2, "1002", 5, 100m, dataBaixa: Dia);
                InserirDuplicata(servico, 502, 1, "1003", 5, 100m);
                InserirDuplicata(servico, 503, 1, "1004", 6, 100m, dataBaixa: Dia);
                InserirDuplicata(servico, 504, 1, "1005", 5, 100m, dataBaixa: Dia.AddDays(-1));

                var lista = servico.getComissaoRepresentanteScriptByIdven(7, Dia, Dia, Empresas(1));
                Assert.Equal(new[] { "1001" }, lista.Select(l => l.NUMERO).ToArray());
                // 2.5% of 1234.56 is 30.864, which comes back as 30.86.
                Assert.Equal(30.86m, lista.Single().VALORCOMISSAO);
                // Adding company 2 to the filter brings 501 in as well.
                Assert.Equal(2, servico.getComissaoRepresentanteScriptByIdven(7, Dia, Dia, Empresas(1, 2)).Count);
            }
        }

        #endregion

        #region Regras: notas, créditos e números CNAB

        [Fact]
        public void NotasPagas_SoComTodasAsDuplicatasBaixadasENaoCanceladas()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                foreach (var nota in new[] { (30, "E"), (31, "E"), (32, "C"), (33, "E") })
                    banco.Executar("INSERT INTO NOTA (IDNOTA, IDEMP, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDTIPOMOV) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", nota.Item1, 1, "F", nota.Item2, "ANA", 1);
                var servico = new ServicoFinanceiro();
                InserirDuplicata(servico, 500, 1, "30/1", 5, 50m, idNota: 30, dataBaixa: Dia);
                InserirDuplicata(servico, 501, 1, "31/1", 5, 50m, idNota: 31, dataBaixa: Dia);
                InserirDuplicata(servico, 502, 1, "31/2", 5, 50m, idNota: 31);
                InserirDuplicata(servico, 503, 1, "32/1", 5, 50m, idNota: 32, dataBaixa: Dia);

                // Nota 30 has every duplicata settled and becomes P. Nota 31 keeps one open
                // duplicata and stays E. Nota 32 has status C and keeps it although settled. Nota
                // 33 has no duplicata and stays E.
                servico.setNotasPagas();

                var status = ConexaoEntity.criarInstanciaUNIPRODEntities().NOTA.OrderBy(n => n.IDNOTA).Select(n => n.CODSTATUSMOV).ToArray();
                Assert.Equal(new[] { "P", "E", "C", "E" }, status);   // 33 não tem duplicata
            }
        }

        [Fact]
        public void Credito_ScriptComNomesEFiltroDeEmpresa()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                var servico = new ServicoFinanceiro();
                // Each insert returns its own new id.
                int primeiro = servico.InsertCredito(1, 5, 25m, Dia, "Devolução", "ANA");
                int segundo = servico.InsertCredito(2, 6, 10m, Dia, "Bonificação", "ANA");

                Assert.NotEqual(primeiro, segundo);
                // Filtering on company 2 returns only the second credit, with the client and
                // company names joined in.
                var credito = servico.getCreditoScriptByTodos(Empresas(2)).Single();
                Assert.Equal(("Mercado", "Filial", 10m), (credito.NOMEFANTASIACLIENTE, credito.NOMEEMPRESA, credito.VALORCREDITO));
                // Client 5's credit is in company 1, so company 2 has none for that client.
                Assert.Empty(servico.getCreditoByIdEmpIdCliente(2, 5));
            }
        }

        [Fact]
        public void Cnab_FaixaEntregaOProximoNumeroLivreEPassaParaAProxima()
        {
            using (var banco = new BancoTeste())
            {
                SemearCadastros(banco);
                banco.Executar("INSERT INTO BANCO (IDBANCO, NOMEBANCO, IDEMP) VALUES (@p0, @p1, @p2)", 3, "Banco X", 1);
                banco.Executar("INSERT INTO BANCO (IDBANCO, NOMEBANCO, IDEMP) VALUES (@p0, @p1, @p2)", 4, "Banco Y", 1);
                banco.Executar("INSERT INTO CAIXA (IDCAIXA, DESCRICAO, ATIVA, IDBANCO, IDEMP) VALUES (@p0, @p1, @p2, @p3, @p4)", 1, "Conta X", 1, 3, 1);
                var servico = new ServicoFinanceiro();
                // Company 1 gets ranges 200–299 and 100–101 on bank 3 and 500–599 on bank 4;
                // company 2 gets 900–999 on bank 3.
                servico.InsertDupCnabNumeroCorrespondente(1, 3, 200, 299);
                servico.InsertDupCnabNumeroCorrespondente(1, 3, 100, 101);
                servico.InsertDupCnabNumeroCorrespondente(1, 4, 500, 599);
                servico.InsertDupCnabNumeroCorrespondente(2, 3, 900, 999);

                var numeros = new List<long>();
                for (int i = 0; i < 3; i++)
                {
                    // Each round takes the available range, computes the next number and stores it
                    // as current. The range 100–101 is served first although it was inserted
                    // second. Once 101 is used that range has nothing left and 200–299 follows,
                    // giving 100, 101, 200.
                    var faixa = servico.GetDupCnabNumeroCorrespondenteByDisponivel(1, 3);
                    long proximo = (faixa.NUMEROATUAL ?? faixa.NUMEROINICIO - 1) + 1;
                    servico.UpdateDupCnabNumeroCorrespondenteAtualById(faixa.IDNUMEROCORRESPONDENTE, proximo);
                    numeros.Add(proximo);
                }
                Assert.Equal(new long[] { 100, 101, 200 }, numeros.ToArray());

                var daConta = servico.GetDupCnabNumeroCorrespondenteyIdEmpIdCaixa(1, 1);
                // Caixa 1 uses bank 3, so both company-1 bank-3 ranges appear: 100–101 fully used
                // (0 left) and 200–299 with 200 used (99 left).
                Assert.Equal(new long[] { 0, 99 }, daConta.Select(f => f.QTDEDISPONIVEL.Value).ToArray());
                Assert.Equal("Banco X", daConta.First().NOMEBANCO);
                // All three company-1 ranges are listed, across both banks.
                Assert.Equal(3, servico.GetDupCnabNumeroCorrespondenteByTodos(Empresas(1)).Count);

                var ultima = servico.GetDupCnabNumeroCorrespondenteByIdEmpIdBanco(1, 4).Single();
                // Shrinks range 500–599 to 500–510 and then deletes it. With no range left, bank 4
                // returns null.
                servico.UpdateDupCnabNumeroCorrespondenteInicioFimById(ultima.IDNUMEROCORRESPONDENTE, 500, 510);
                Assert.Equal(510L, servico.GetDupCnabNumeroCorrespondenteById(ultima.IDNUMEROCORRESPONDENTE).NUMEROFIM);
                servico.DeleteDupCnabNumeroCorrespondente(ultima.IDNUMEROCORRESPONDENTE);
                Assert.Null(servico.GetDupCnabNumeroCorrespondenteByDisponivel(1, 4));
            }
        }

        #endregion
    }
}
