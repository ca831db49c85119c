/*
 * Integration tests for the billing service: each test builds a fresh SQLite database through
 * BancoTeste, seeds the shared reference records with Semear, and then drives ServicoFaturamento
 * only through its public insert, update and query methods. Raw SQL through BancoTeste.Executar
 * fills only the tables the service cannot write, or sets flags a scenario needs. Every assertion
 * reads back through the service, so each one checks the service's SQL against the seeded rows,
 * not the SQL written in the test. InserirNota and InserirItem fix most of the service's many
 * positional arguments, so each test states only the values it varies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using CamadaDados.Servicos;
using Xunit;

namespace CamadaDados.Tests
{
    /// <summary>
    /// Each test opens its own BancoTeste inside a using block. Every test therefore starts from an
    /// empty schema and seed, and the temporary folder is released when the test ends, even if an
    /// assertion fails.
    /// </summary>
    public class FaturamentoTests
    {
        /// <summary>
        /// The company filter passed to every service query that takes a list of companies. It
        /// holds only IDEMP 1, the one company Semear creates. Regra_DevolucaoConfirmaUmaVez passes
        /// an empty list instead to check that no company means no rows.
        /// </summary>
        private static readonly List<BD_Empresa> Matriz = new List<BD_Empresa> { new BD_Empresa { IDEMP = 1 } };

        /// <summary>
        /// Cadastros que a nota referencia (sem serviço de inclusão no build): empresa 1 (cliente
        /// 10, CNPJ 12.345.678/0001-95, MG = 31), cliente 20, tipo de movimento 1 ("VEN", série 1,
        /// gera boleto), status N (normal, contábil) e C (cancelada), usuário, forma fiscal,
        /// transportadora 7, produto 5, edição 8 e o contador IDMOV.
        /// </summary>
        private static void Semear(BancoTeste banco)
        {
            // Insertion order matters wherever the schema enforces references: the state comes
            // before the address that uses MG, the clients before the company and the address that
            // point to them, and the unit and fiscal form before the product.
            banco.Executar("INSERT INTO ESTADO (SIGLA, CODIBGE, NOME) VALUES (@p0, @p1, @p2)", "MG", "31", "Minas Gerais");
            banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOMEFANTASIA, NOME, CNPJCPF, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", 10, "Grafica", "Grafica Ltda", "12.345.678/0001-95", "ANA", "0");
            banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOMEFANTASIA, NOME, CNPJCPF, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", 20, "Padaria", "Padaria SA", "98.765.432/0001-10", "ANA", "0");
            banco.Executar("INSERT INTO ENDERECO (IDENDERECO, IDCLIENTE, IDENDTIPO, UF) VALUES (@p0, @p1, @p2, @p3)", 1, 10, 1, "MG");
            // Company 1 points at client 10, whose CNPJ and MG address appear in the expected
            // access keys of F3 and Regra_ChaveDeAcesso.
            banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, IDCLIENTE, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (@p0, @p1, @p2, 1, 0, 0, 0)", 1, "Matriz", 10);
            banco.Executar("INSERT INTO TIPOMOVIMENTO (IDTIPOMOV, CODTIPOMOV, CODSERIEPADRAO, IDFATURADUPLO, IDTIPOMOVCOVALENTE, IDEFEITOESTOQUE, IDFINALIDADENOTA, ISITINERANTE, ISRECEBIMENTO, GERABOLETO, GERACHAVEACESSO, USATRIBUTO, ISSEMPAPEL, ISBONIFICACAO, ISNOTASERVICO, ISSERVICOENTREGA, ISGERABOLETOEMFATURA, ISUSAVOLUMEORIGEM, ISMOSTRARELVENDA, ISPRODUCAOINTERNA) VALUES (@p0, @p1, @p2, 0, 0, 0, 1, 0, 0, 1, 1, 1, 0, 0, 0, 0, 0, 0, 1, 0)", 1, "VEN", "1");
            banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCONTABIL, RELCANCELADO) VALUES (@p0, @p1, @p2, @p3)", "N", "Normal", 1, 0);
            banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCONTABIL, RELCANCELADO) VALUES (@p0, @p1, @p2, @p3)", "C", "Cancelada", 0, 1);
            banco.Executar("INSERT INTO USUARIO (CODUSUARIO, ATIVO, ISMODOLEVE) VALUES (@p0, 1, 0)", "ANA");
            banco.Executar("INSERT INTO PRODFORMAFISCAL (CODFORMAFISCAL) VALUES (@p0)", "PA");
            banco.Executar("INSERT INTO TRANSPORTADORA (IDTRA, NOME, ISAUTOMATICO) VALUES (@p0, @p1, 0)", 7, "Rapido");
            banco.Executar("INSERT INTO PRODUND (CODUND) VALUES (@p0)", "UN");
            // MULTIPLO 10 is the number behind the expected VOLUME in F4: a returned quantity of
            // 20 gives 20 / 10 = 2.
            banco.Executar("INSERT INTO PRODUTO (IDPROD, NOMEFANTASIA, MULTIPLO, CODUND, CODFORMAFISCAL, ISFATURAFRANQUIA) VALUES (@p0, @p1, @p2, 'UN', 'PA', 1)", 5, "Sacola", 10);
            banco.Executar("INSERT INTO EDICAO (IDEDICAO, DESCRICAO) VALUES (@p0, @p1)", 8, "Logo azul");
            // The counter starts at 500. F4 expects the first devolution id to be 501, so any
            // other seed value changes that assertion.
            banco.Executar("INSERT INTO AUTOINC (CODAUTOINC, VALORAUTOINC, CODSERIE) VALUES (@p0, @p1, @p2)", "IDMOV", 500, "X");
        }

        /// <summary>
        /// Only the fields the tests vary are parameters. The four dates all take the same emissao,
        /// valor fills gross, net and financial value (150 unless given), the amount still to bill
        /// starts at 0, and the note always belongs to company 1, client 20 and movement type 1.
        /// </summary>
        private static void InserirNota(ServicoFaturamento servico, int idNota, string numero, string serie, DateTime emissao,
                                        string status = "N", int? idTra = null, decimal valor = 150m)
        {
            // Named arguments keep this long call readable. Reordering the service's parameters
            // breaks it at compile time rather than silently swapping values.
            servico.insertNota(idEmp: 1, idNota: idNota, idCliente: 20, numeroNota: numero, serie: serie, codFormaFiscal: "PA",
                codStatusMov: status, dataCriacao: emissao, dataEmissao: emissao, dataSaida: emissao, dataEntregaReal: null,
                dataPrevEntrega: null, dataSefaz: null, dataCancelamento: null, valorBruto: valor, valorLiquido: valor,
                valorFinanceiro: valor, valorAFaturar: 0m, pesoBruto: 1m, pesoLiquido: 1m, ordemCompra: null, pedidoFeitoPor: null,
                infoEntrega: null, codUsuario: "ANA", volume: 1, idNat: null, idTipoMov: 1, idTra: idTra, idCarro: null, idVen: null,
                idCondPag: null, idStatusSuframa: null, textoSuframa: null, temIncentivoPis: null, temIncentivoCofins: null,
                temIncentivoIpi: null, temIncentivoIcms: null, isBalcao: false, isFreteFob: false, chaveAcesso: null, codigoPBH: null,
                idCfopTrib: null, idTraRedespacho: null, isEmailEnviado: false, isExportado: false, isNotaImpressa: false,
                isRomaneioAvulso: false, isRomaneioImpresso: false, tribAproxFonte: null, tribAproxValorEstadual: 0m,
                tribaProxValorFederal: 0m, tribAproxValorMunicipal: 0m, tribaProxVersao: null, isFinalizadoExpedicao: false,
                isDPGerada: false, dispositivoLegal: null, isIPIBalcaoSuspenso: null);
        }

        /// <summary>
        /// Every item is created for company 1 with the seeded product and edition and a unit price
        /// of 1.5. Only the sequence, the quantity and the value vary between calls.
        /// </summary>
        private static void InserirItem(ServicoFaturamento servico, int idNota, int idSeqItem, decimal quantidade, decimal valor)
        {
            // The 5 and 8 are the seeded product and edition ids. The long run of nulls leaves
            // every optional item field empty, and valor goes into the last three arguments.
            servico.insertNotaItem(1, idNota, idSeqItem, 5, 8, 1, 1.5m, 1.5m, quantidade, 0m, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null,
                null, null, null, null, null,
                "5101", "00", valor, valor, valor);
        }

        // F1: nota e itens, status de transmissão, duplicatas da nota.
        [Fact]
        public void F1_NotaItensStatusEDuplicatas()
        {
            // Disposing the database restores the working directory and clears SQLite's connection
            // pools, so the folder can be deleted even after a failure.
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                banco.Executar("INSERT INTO NOTASTATUSTRANSMISSAO (IDSTATUSTRANSMISSAO, DESCRICAO, ISTRANSMITIDO, ISCONTINGENCIA, ISCANCELADO) VALUES (@p0, @p1, 1, 0, 0)", 3, "Autorizada");
                banco.Executar("INSERT INTO DUPLICATA (IDDUP, IDEMP, NUMERO, VALORCREDITO) VALUES (@p0, 1, @p1, 0)", 40, "1/1");
                var servico = new ServicoFaturamento();

                InserirNota(servico, 100, "1001", "1", new DateTime(2025, 3, 10));
                // The two items have quantities 4 and 6, which is why the expected sum of the
                // note's quantities below is 4 + 6 = 10.
                InserirItem(servico, 100, 1, 4m, 100m);
                InserirItem(servico, 100, 2, 6m, 50m);
                // The status row with id 3 is inserted by raw SQL above. The note must exist
                // before its transmission status is set and before a duplicate is linked to it.
                servico.updateNotaIdStatusTransmissaoByIdNota(100, 3);
                servico.insertNotaDuplicataRelac(100, 40);

                Assert.Equal("1001", servico.getNotaByidNota(100).NUMERONOTA);
                Assert.Equal(10m, servico.scalarNotaItemSumQuantByIdNota(100));
                Assert.Equal(3, servico.scalarNotaIdStatusTransmissaoByIdNota(100));
                Assert.Equal("Autorizada", servico.getNotaStatusTransmissaoByIdStatusTransmissao(3).DESCRICAO);
                Assert.Equal(new[] { 40 }, servico.getNotaDuplicataRelacByIdNota(100).Select(r => r.IDDUP).ToArray());

                // A nota com as relações traz a data de cancelamento, não a de previsão de entrega.
                banco.Executar("UPDATE NOTA SET DATAPREVENTREGA = @p0, DATACANCELAMENTO = @p1 WHERE IDNOTA = 100", new DateTime(2025, 3, 12), new DateTime(2025, 3, 11));
                // The two dates are written a day apart, 12th and 11th, so the assertion can tell
                // whether each field came from its own column or both from the same one.
                var relacionada = servico.preencheNotaRel(servico.getNotaByidNota(100), new List<RL_Nota.TABELAS>());
                Assert.Equal(new DateTime?[] { new DateTime(2025, 3, 12), new DateTime(2025, 3, 11) }, new[] { relacionada.DATAPREVENTREGA, relacionada.DATACANCELAMENTOMOV });

                // O emissor de NFS-e do período com o filtro de impressão: 1 só as impressas, 0 só as não impressas.
                banco.Executar("UPDATE TIPOMOVIMENTO SET ISNOTASERVICO = 1");
                // The movement type is switched to a service type for every note, and only note
                // 100 is marked printed. Note 101 is inserted afterwards with the default
                // not-printed flag, so each print filter value should return exactly one note.
                banco.Executar("UPDATE NOTA SET ISNOTAIMPRESSA = 1 WHERE IDNOTA = 100");
                InserirNota(servico, 101, "1002", "1", new DateTime(2025, 3, 10));
                // The same period and company filter are queried twice; only the print argument
                // changes, 1 and then 0, and the expected ids swap between 100 and 101.
                Assert.Equal(new[] { 100 }, servico.getNotaScriptEmissorNFSeByServicosPeriodoEmissao(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31), -1, 1, Matriz).Select(n => n.IDNOTA).ToArray());
                Assert.Equal(new[] { 101 }, servico.getNotaScriptEmissorNFSeByServicosPeriodoEmissao(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31), -1, 0, Matriz).Select(n => n.IDNOTA).ToArray());
            }
        }

        // F2: tempos da entrega da nota.
        [Fact]
        public void F2_TemposDaEntrega()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                // The departure has a time of day, 08:30. saida and saida.Date are different
                // values, which lets the date-only count below be told apart from the full
                // timestamp.
                var saida = new DateTime(2025, 3, 10, 8, 30, 0);
                InserirNota(servico, 100, "1001", "1", saida, idTra: 7);

                banco.Executar("INSERT INTO MOVTEMPOSCONFIRMA (CONFIRMAENTREGA, FORMAPG, DESCRICAO, DESCRICAOSIMPLES) VALUES (8, 1, 'Entregue ao cliente', 'Entregue')");
                // The returned id is kept because the later updates and lookups all go by it. The
                // offsets +1, +2 and +5 hours give each date argument a distinct value to
                // recognise in the script.
                int idMovTempos = servico.insertMovTempos(100, saida, saida.Date, saida.AddHours(5), "COL-1", saida.AddHours(1), saida.AddHours(2), "Joao", 2, true, saida);
                servico.updateMovTemposConfirmaByIdMovTempos(idMovTempos, 8);
                servico.updateMovTemposDadosColetaByIdMovTempos(idMovTempos, "COL-2", "Maria");

                BD_MovTempos tempos = servico.getMovTemposByIdNotaNaoReentrega(100);
                Assert.Equal(idMovTempos, tempos.IDMOVTEMPOS);
                Assert.Equal("COL-2", tempos.NUMCOLETA);
                Assert.Equal("Maria", tempos.COLETOR);
                // FORMAPG 1 is not written to the times row directly. It comes from the
                // MOVTEMPOSCONFIRMA row with CONFIRMAENTREGA 8, which the confirmation update
                // above pointed the row at.
                Assert.Equal(1, tempos.FORMAPG);
                Assert.Equal(8, servico.scalarMovTemposConfirmaByIdMovTempos(idMovTempos));
                // The count is filtered by transportadora 7, confirmation stage 8 and the
                // departure date without the time. The single times row matches all three, so the
                // expected count is 1.
                Assert.Equal(1, servico.scalarMovTemposCountByIdTraConfirmaDataSaida(7, 8, saida.Date));

                // Os scripts trazem a etapa (MOVTEMPOSCONFIRMA) e as datas da linha de tempos.
                SC_MovTempos script = servico.getMovTemposScriptByIdNotaNaoReentrega(100);
                Assert.Equal("Entregue", script.DESCSIMPLESCONFIRMA);
                // DATATERMINO is expected to be saida + 5 h and DATATERMINOCOLETA saida + 2 h, the
                // values given to insertMovTempos, so the script must not mix up the two end
                // dates.
                Assert.Equal(saida.AddHours(5), script.DATATERMINO);
                Assert.Equal(saida.AddHours(2), script.DATATERMINOCOLETA);
                // The period starts and ends at the same timestamp, saida, and exactly one
                // performance row is expected. DATACOMPETENCIA is expected to be the date part of
                // the departure.
                SC_MovTemposPerformance performance = servico.getMovTemposScriptPerformanceByPeriodoSaidaIdTra(7, saida, saida, Matriz).Single();
                Assert.Equal("Entregue ao cliente", performance.DESCSTATUSENTREGA);
                Assert.Equal(saida.Date, performance.DATACOMPETENCIA);
            }
        }

        // F3: frete da nota (CTRC de compras), RECNUM, chave de acesso, sequência dos números.
        [Fact]
        public void F3_FreteRecNumChaveESequencia()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                InserirNota(servico, 100, "1001", "1", new DateTime(2025, 3, 10));
                // The freight record belongs to client 20 and is tied to note 100 through
                // CTRCNOTARELAC. Without that relation row, getCtrcByIdNota(100) would have
                // nothing to return.
                banco.Executar("INSERT INTO CTRC (IDCTRC, IDEMP, IDCLIENTE, NUMERO, VALORFRETE) VALUES (@p0, 1, @p1, @p2, @p3)", 3, 20, 77, 12.5m);
                banco.Executar("INSERT INTO CTRCNOTARELAC (IDCTRCNOTARELAC, IDCTRC, IDNOTA) VALUES (@p0, @p1, @p2)", 1, 3, 100);

                RL_Ctrc frete = servico.getCtrcByIdNota(100).Single();
                // The integer NUMERO 77 and VALORFRETE 12.5 are expected back as NUMCTRC "77" and
                // PRECOUNITARIO 12.5, and the client comes back through the client id stored on
                // the freight record.
                Assert.Equal("77", frete.BD_Ctrc.NUMCTRC);
                Assert.Equal(12.5m, frete.BD_Ctrc.PRECOUNITARIO);
                Assert.Equal("Padaria", frete.BD_Cliente.NOMEFANTASIA);

                servico.insertRecNum("1", 1005);
                Assert.Equal(1005, servico.scalarRecNumMinNumeroBySerie("1"));
                servico.deleteRecNumBySerieNumero("1", 1005);
                // Once the only released number of the series is deleted, the minimum is expected
                // to be null, not 0.
                Assert.Null(servico.scalarRecNumMinNumeroBySerie("1"));

                // The fourth argument here is 0. Regra_ChaveDeAcesso expects the same call with 1
                // to give a key that differs from this one only in one inner digit and in the
                // final check digit.
                Assert.Equal("31250312345678000195550010000010011000123450",
                    servico.scalarChaveAcessoGerarNova(1, "1001", "12345", 0, new DateTime(2025, 3, 10), 1));
                // Note 100 is the only note in series 1 for 2025, so its number is the whole
                // sequence.
                Assert.Equal(new[] { "1001" }, servico.getSequenciaNumeroNota(2025, 1, "1").ToArray());
            }
        }

        // F4: devolução e itens, Porta C, notas para coleta.
        [Fact]
        public void F4_DevolucaoPortaCEColeta()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                var saida = new DateTime(2025, 3, 10, 9, 0, 0);
                // Transportadora 7 is set so the collection script can show the carrier name
                // "Rapido".
                InserirNota(servico, 100, "1001", "1", saida, idTra: 7);
                InserirItem(servico, 100, 1, 40m, 60m);
                // Every date of this times row is null except the last argument, and the
                // collection code is "COL-1". The script by departure date below is expected to
                // find the note through this row.
                servico.insertMovTempos(100, null, null, null, "COL-1", null, null, "Joao", 1, false, saida);

                int idDev = servico.insertDevolucao(1, 100, 0, "Cliente recusou", "ANA", saida.AddDays(1));
                servico.insertDevolucaoItem(1, idDev, 1, 5, 8, 20m);

                // The devolution id is expected to be one more than the seeded IDMOV counter of
                // 500.
                Assert.Equal(501, idDev);
                Assert.Equal(100, servico.getDevolucaoByIdDev(idDev).IDNOTA);
                SC_DevolucaoItem item = servico.getDevolucaoItemScriptByIdDev(idDev).Single();
                Assert.Equal("Logo azul", item.NOMEEDICAO);
                // The expected price 1.5 is the unit price InserirItem gives every note item. The
                // returned quantity, 20, is half of the 40 billed.
                Assert.Equal(1.5m, item.PRECOUNITARIO);
                // VOLUME 2 is the returned quantity of 20 divided by the seeded product's MULTIPLO
                // of 10.
                Assert.Equal(2, item.VOLUME);
                Assert.Equal("1001", servico.getDevolucaoScriptByNaoConfirmadas(Matriz).Single().NUMERONOTA);

                // The period covers March 2025 and the third argument is 1. With the last argument
                // false, note 100 is expected to be the only row.
                SC_PortaC portaC = servico.getPortaC(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31), 1, false).Single();
                Assert.Equal("1001", portaC.NUMERONOTA);
                // TIPOTRANSP is expected to carry "VEN", the code of movement type 1 the note was
                // created with.
                Assert.Equal("VEN", portaC.TIPOTRANSP);

                // The departure date passed here has no time, while the times row holds 09:00. The
                // script is still expected to find the note by its date.
                SC_NotaColeta coleta = servico.getNotaColetaScriptByDataSaida(saida.Date, Matriz).Single();
                Assert.Equal("COL-1", coleta.CODIGOCOLETA);
                Assert.Equal("Rapido", coleta.NOMETRANSPORTADORA);
            }
        }

        // Regra: cancelar a nota devolve à nota de origem (ZZMOVRELAC / ZZITMMOVRELAC) o valor e as
        // quantidades que ela faturou; o status da nota de origem não muda.
        [Fact]
        public void Regra_CancelarNotaDevolveAOrigemOQueFaturou()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                // Note 90 is the origin. It starts with nothing left to bill, because InserirNota
                // always sets valorAFaturar to 0.
                InserirNota(servico, 90, "900", "1", new DateTime(2025, 3, 1));
                InserirItem(servico, 90, 11, 10m, 250m);
                InserirNota(servico, 100, "1001", "1", new DateTime(2025, 3, 10));
                InserirItem(servico, 100, 1, 4m, 100m);
                InserirItem(servico, 100, 2, 6m, 50m);
                // The note relation links origin 90 to destination 100, and the item relation
                // links origin item 11 to destination item 1 only. Destination item 2 has no
                // origin.
                banco.Executar("INSERT INTO ZZMOVRELAC (IDRELAC, IDMOVORIGEM, CODCOLORIGEM, IDMOVDESTINO, CODCOLDESTINO) VALUES (1, @p0, 1, @p1, 1)", 90, 100);
                banco.Executar("INSERT INTO ZZITMMOVRELAC (IDRELACITEM, IDMOVORIGEM, NSEQITMMOVORIGEM, CODCOLORIGEM, IDMOVDESTINO, NSEQITMMOVDESTINO, CODCOLDESTINO) VALUES (1, @p0, @p1, 1, @p2, @p3, 1)", 90, 11, 100, 1);

                // The note-level and item-level cancellations are separate calls; each one updates
                // only its own level of the origin.
                servico.updateNotaCancelarNotasOrigem(100);
                servico.updateNotaItemCancelarNotasOrigem(100);

                BD_Nota origem = servico.getNotaByidNota(90);
                // The expected value of 100 equals the value of item 1, the only destination item
                // with an origin link. The note total of 150 and item 2's value of 50 are not what
                // is expected.
                Assert.Equal(100m, origem.VALORAFATURAR);
                Assert.Equal("N", origem.CODSTATUSMOV);
                // The expected 4 is the quantity of the linked destination item 1. The origin
                // item's own quantity of 10 is not the expected value.
                Assert.Equal(4m, servico.getNotaItemByIdNotaIdSeq(90, 11).QUANTIDADEAFATURAR);
            }
        }

        // Regra: a sequência da série lista os números do ano em ordem numérica (canceladas também,
        // outras séries e anos fora); os números liberados voltam do menor para o maior.
        [Fact]
        public void Regra_SequenciaDaSerieEProximoNumeroLiberado()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                // The numbers and dates are chosen so that a text sort, a wrong year filter or a
                // wrong series filter each give a different list: "8" is in 2024, "12" is in
                // series 2, and "9" is cancelled but still expected.
                InserirNota(servico, 100, "10", "1", new DateTime(2025, 2, 1));
                InserirNota(servico, 101, "9", "1", new DateTime(2025, 1, 5), status: "C");
                InserirNota(servico, 102, "11", "1", new DateTime(2025, 6, 1));
                InserirNota(servico, 103, "12", "2", new DateTime(2025, 6, 1));
                InserirNota(servico, 104, "8", "1", new DateTime(2024, 12, 31));

                // The numeric order 9, 10, 11 is expected; a string sort would give "10", "11",
                // "9".
                Assert.Equal(new[] { "9", "10", "11" }, servico.getSequenciaNumeroNota(2025, 1, "1").ToArray());

                // Inserted out of order, 15 before 12, so the minimum cannot just be the first
                // row. Series 2's number 3 is smaller than both and must be ignored by the series
                // filter.
                servico.insertRecNum("1", 15);
                servico.insertRecNum("1", 12);
                servico.insertRecNum("2", 3);
                // The minimum of series 1 is 12. After deleting 12, the next released number, 15,
                // is expected.
                Assert.Equal(12, servico.scalarRecNumMinNumeroBySerie("1"));
                servico.deleteRecNumBySerieNumero("1", 12);
                Assert.Equal(15, servico.scalarRecNumMinNumeroBySerie("1"));
            }
        }

        // Regra: a chave tem 44 dígitos com o dígito verificador módulo 11; as duas notas de um
        // faturamento duplo da mesma origem têm chaves diferentes; empresa inexistente não tem chave.
        [Fact]
        public void Regra_ChaveDeAcesso()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                var emissao = new DateTime(2025, 3, 10);

                // With the fourth argument 1, the key differs from the one expected in F3 with 0,
                // in the inner digit that follows the note number and in the final check digit.
                Assert.Equal("31250312345678000195550010000010011100123451", servico.scalarChaveAcessoGerarNova(1, "1001", "12345", 1, emissao, 1));
                Assert.NotEqual(servico.scalarChaveAcessoGerarNova(1, "1001", "12345", 0, emissao, 1),
                                servico.scalarChaveAcessoGerarNova(1, "1001", "12345", 1, emissao, 1));
                // Company 99 is not seeded, so no key is expected: null, not an empty string.
                Assert.Null(servico.scalarChaveAcessoGerarNova(1, "1001", "12345", 0, emissao, 99));
            }
        }

        // Regra: a devolução confirma uma vez: sai das não confirmadas e os itens ficam confirmados;
        // a confirmação pedida por outra empresa não muda nada; sem empresas válidas, lista vazia.
        [Fact]
        public void Regra_DevolucaoConfirmaUmaVez()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                InserirNota(servico, 100, "1001", "1", new DateTime(2025, 3, 10));
                int idDev = servico.insertDevolucao(1, 100, 0, "Avaria", "ANA", new DateTime(2025, 3, 11));
                servico.insertDevolucaoItem(1, idDev, 1, 5, 8, 10m);

                // The call passes company 2, which is not the devolution's company 1, so the
                // confirmation flag is expected to stay 0 and the devolution to stay among the
                // unconfirmed ones.
                servico.updateDevolucaoConfirmadoByIdDevIdEmp(idDev, 2, 1);
                Assert.Equal((byte?)0, servico.scalarDevolucaoConfirmadoByIdDev(idDev));
                Assert.Single(servico.getDevolucaoScriptByNaoConfirmadas(Matriz));
                // The same devolution exists, but an empty company list is expected to return an
                // empty list, not every company's rows.
                Assert.Empty(servico.getDevolucaoScriptByNaoConfirmadas(new List<BD_Empresa>()));

                // Repeating the call with the right company sets the flag to 1. The devolution
                // then leaves the unconfirmed list, and its item is expected to carry status 1.
                servico.updateDevolucaoConfirmadoByIdDevIdEmp(idDev, 1, 1);
                Assert.Equal((byte?)1, servico.scalarDevolucaoConfirmadoByIdDev(idDev));
                Assert.Empty(servico.getDevolucaoScriptByNaoConfirmadas(Matriz));
                Assert.Equal((short?)1, servico.getDevolucaoItemScriptByIdDev(idDev).Single().IDSTATUSDEV);

                // The delete runs by company and devolution id. The item script for that
                // devolution is then expected to be empty.
                servico.deleteDevolucaoItemByIdDev(1, idDev);
                Assert.Empty(servico.getDevolucaoItemScriptByIdDev(idDev));
            }
        }

        // Regra: a linha de tempos marcada como reentrega (9) sai das consultas "NaoReentrega" e a
        // nova linha da nota passa a ser a atual; rota antiga em aberto é a que saiu e não foi
        // entregue (etapa até 7).
        [Fact]
        public void Regra_TemposReentregaERotaEmAberto()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                var saida = new DateTime(2025, 3, 10, 8, 0, 0);
                InserirNota(servico, 100, "1001", "1", saida);
                InserirNota(servico, 101, "1002", "1", saida);
                // Stage 3 counts as departed but not delivered, and stage 8 as delivered. Both
                // rows have the same departure, so only the stage separates them in the open-route
                // query.
                int primeira = servico.insertMovTempos(100, null, null, null, null, null, null, null, 3, false, saida);
                int entregue = servico.insertMovTempos(101, null, null, null, null, null, null, null, 8, false, saida);

                // Asked one day after the departure, only the stage-3 row is expected; the stage-8
                // row is left out because it is above 7.
                Assert.Equal(new[] { primeira }, servico.getMovTemposByRotaAntigaEmAberto(saida.AddDays(1), Matriz).Select(t => t.IDMOVTEMPOS).ToArray());

                // Stage 9 marks the first row as a redelivery. After that, note 100 has no row
                // left that is not a redelivery, so the lookup is expected to return null.
                servico.updateMovTemposConfirmaByIdNotaNaoReentrega(100, 9);
                Assert.Null(servico.getMovTemposByIdNotaNaoReentrega(100));

                // The new row starts at stage 1 with no departure date. The update that follows,
                // by note and excluding redeliveries, is expected to change only this row.
                int segunda = servico.insertMovTempos(100, null, null, null, null, null, null, null, 1, false, null);
                servico.updateMovTemposDataSaidaByIdNotaNaoReentrega(100, saida.AddDays(2));
                Assert.Equal(segunda, servico.getMovTemposByIdNotaNaoReentrega(100).IDMOVTEMPOS);
                var saidas = servico.getMovTemposScriptPerformanceByPeriodoSaidaListaIdNota(saida.AddDays(-1), saida.AddDays(3), new List<int> { 100 })
                                    .ToDictionary(t => t.IDMOVTEMPOS, t => t.DATASAIDA);
                // The performance query reads both rows by the note list. The first row keeps its
                // original departure, showing the update did not reach the redelivery row.
                Assert.Equal(saida, saidas[primeira]);
                Assert.Equal(saida.AddDays(2), saidas[segunda]);
            }
        }

        // Regra: na Porta C só contam as duplicatas não canceladas da nota (diferença = financeiro -
        // duplicatas); com isContabil, a nota de status fora da contabilidade sai.
        [Fact]
        public void Regra_PortaCDuplicatasEContabil()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                // Status 1 is not cancelled and status 2 is cancelled, so the duplicates below can
                // be split by RELCANCELADO.
                banco.Executar("INSERT INTO DUPSTATUS (IDSTATUSDUP, DESCRICAO, RELCANCELADO, ISPODEBAIXAR, ISCREDITOGERADO) VALUES (@p0, @p1, @p2, 1, 0)", 1, "Aberta", false);
                banco.Executar("INSERT INTO DUPSTATUS (IDSTATUSDUP, DESCRICAO, RELCANCELADO, ISPODEBAIXAR, ISCREDITOGERADO) VALUES (@p0, @p1, @p2, 0, 0)", 2, "Cancelada", true);
                var servico = new ServicoFaturamento();
                InserirNota(servico, 100, "1001", "1", new DateTime(2025, 3, 10));
                InserirNota(servico, 101, "1002", "1", new DateTime(2025, 3, 11), status: "C");
                // Note 100 has three duplicates: 70 and 50 open, 30 cancelled. The values are
                // distinct, so each sum in the assertions can be traced to its rows.
                banco.Executar("INSERT INTO DUPLICATA (IDDUP, IDEMP, NUMERO, IDNOTA, IDSTATUSDUP, VALORBRUTO, VALORCREDITO) VALUES (@p0, 1, @p1, 100, @p2, @p3, 0)", 40, "1001/1", 1, 70m);
                banco.Executar("INSERT INTO DUPLICATA (IDDUP, IDEMP, NUMERO, IDNOTA, IDSTATUSDUP, VALORBRUTO, VALORCREDITO) VALUES (@p0, 1, @p1, 100, @p2, @p3, 0)", 41, "1001/2", 1, 50m);
                banco.Executar("INSERT INTO DUPLICATA (IDDUP, IDEMP, NUMERO, IDNOTA, IDSTATUSDUP, VALORBRUTO, VALORCREDITO) VALUES (@p0, 1, @p1, 100, @p2, @p3, 0)", 42, "1001/3", 2, 30m);

                List<SC_PortaC> todas = servico.getPortaC(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31), 1, false);
                SC_PortaC nota = todas.Single(n => n.IDNOTA == 100);
                // Only the open duplicates count: 70 + 50 = 120. Adding the cancelled 30 would
                // give 150.
                Assert.Equal(120m, nota.VALORDP);
                // "1001/3" is the highest number overall, but it belongs to the cancelled
                // duplicate. The expected maximum is therefore "1001/2".
                Assert.Equal("1001/2", nota.MAXNUMERODP);
                // The difference is the note's financial value of 150 (InserirNota's default)
                // minus the 120 in open duplicates, which is 30.
                Assert.Equal(30m, nota.VALORDIFERENCA);
                // Without the accounting filter, the cancelled note 101 is listed too, so two rows
                // are expected.
                Assert.Equal(2, todas.Count);
                // With the accounting filter, note 101 is expected to drop out, because its status
                // C has RELCONTABIL 0. Only note 100 is left.
                Assert.Equal(new[] { 100 }, servico.getPortaC(new DateTime(2025, 3, 1), new DateTime(2025, 3, 31), 1, true).Select(n => n.IDNOTA).ToArray());
            }
        }

        // Preços de franquia: inclui, atualiza, lista com nomes e o último preço de compra do produto.
        [Fact]
        public void PrecoFranquia_IncluiAtualizaEUltimaCompra()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoFaturamento();
                // The price is inserted as 2.5 and then updated to 3. Reading back 3 shows that
                // the update reached the same company and product row.
                servico.insertPrecoProdutoFranquiaPreco(1, 5, 2.5m);
                servico.updatePrecoProdutoFranquiaPrecoByIdEmpIdProd(1, 5, 3m);
                // Both purchase notes belong to company 1. They differ only in emission date, 10
                // January and 10 February, so the latest purchase is decided by that date.
                banco.Executar("INSERT INTO NOTACOMPRA (IDNOTACOMPRA, IDEMP, CODSTATUSMOV, DATACRIACAO, DATAEMISSAO, VALORBRUTO, VALORLIQUIDO, CODUSUARIOCRIACAO, ISHOMOLOGADO, CODUSUARIOHOMOL) VALUES (@p0, 1, 'N', @p1, @p1, 0, 0, 'ANA', 1, 'ANA')", 1, new DateTime(2025, 1, 10));
                banco.Executar("INSERT INTO NOTACOMPRA (IDNOTACOMPRA, IDEMP, CODSTATUSMOV, DATACRIACAO, DATAEMISSAO, VALORBRUTO, VALORLIQUIDO, CODUSUARIOCRIACAO, ISHOMOLOGADO, CODUSUARIOHOMOL) VALUES (@p0, 1, 'N', @p1, @p1, 0, 0, 'ANA', 1, 'ANA')", 2, new DateTime(2025, 2, 10));
                // Each purchase item buys product 5: 1.9 on the January note and 2.1 on the
                // February one.
                banco.Executar("INSERT INTO NOTACOMPRAITEM (IDSEQITEM, IDEMP, IDNOTACOMPRA, IDPROD, PRECOUNITARIOCONVERTIDA) VALUES (@p0, 1, @p1, 5, @p2)", 1, 1, 1.9m);
                banco.Executar("INSERT INTO NOTACOMPRAITEM (IDSEQITEM, IDEMP, IDNOTACOMPRA, IDPROD, PRECOUNITARIOCONVERTIDA) VALUES (@p0, 1, @p1, 5, @p2)", 2, 2, 2.1m);

                Assert.Equal(3m, servico.getPrecoProdutoFranquiaByIdEmpIdProd(1, 5).PRECOFRANQUIA);
                // Product 6 has no franchise price row, so null is expected rather than an empty
                // object.
                Assert.Null(servico.getPrecoProdutoFranquiaByIdEmpIdProd(1, 6));
                Assert.Equal("Sacola", servico.getPrecoProdutoFranquiaScriptByIdEmp(1).Single().NOMEPRODUTO);
                SC_PrecoProdutoFranquiaCompra compra = servico.getPrecoProdutoFranquiaCompraByIdEmp(1).Single();
                // The February purchase, priced 2.1, is expected over January's 1.9. The latest
                // emission wins, whatever the price.
                Assert.Equal(2.1m, compra.PRECOUNITARIO);
                Assert.Equal(new DateTime(2025, 2, 10), compra.DATAEMISSAO);
            }
        }
    }
}
