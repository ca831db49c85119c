/*
 * Tests ServicoEstoque for stock movements, balances, coils, requisitions and standalone exits,
 * each test inside its own BancoTeste. Every test starts from InserirCadastroEstoque, which builds
 * on the helpers InserirCadastroProduto, InserirProdutoSql, InserirClienteSql, InserirEdicaoSql
 * and InserirPedidoSql, defined elsewhere in this partial class. Movements are written with
 * insertEstoque, or with insertEstoqueByNotaItemSaidas for a nota. Each figure a test expects is
 * worked out from the quantities it inserts, with the confirmation mark deciding which rows count
 * toward which total.
 */
using System;
using System.Linq;
using CamadaDados.Modelos;
using CamadaDados.Servicos;
using Xunit;

namespace CamadaDados.Tests
{
    /// <summary>
    /// Os testes de estoque (S1–S3), à parte porque ServicoEstoque entra no build com ServicoFaturamento.
    /// </summary>
    public partial class ProducaoEstoqueTests
    {
        #region S1 Movimentos e saldos de estoque

        /// <summary>Produto de balcão 300 (classe 2) e personalizado 200 (classe 1), edição 5 do cliente 1 (vendedor 7, reposição).</summary>
        private static void InserirCadastroEstoque(BancoTeste banco)
        {
            // The sixth argument of InserirProdutoSql is the class: 300 is class 2 (balcão) and
            // 200 is class 1 (personalizado), as the summary states.
            InserirCadastroProduto(banco);
            InserirProdutoSql(banco, 300, "Sacola de balcão", 1, 1, 2, true);
            InserirProdutoSql(banco, 200, "Sacola personalizada", 1, 1, 1, true);
            InserirClienteSql(banco, 1, "Padaria");
            // Client 1 gets vendor 7 and the stock-replenishment flag. The personalised-stock
            // query is filtered by that vendor id later on.
            banco.Executar("UPDATE CLIENTE SET IDVEN = 7, ISREPOSICAOESTOQUE = 1 WHERE IDCLIENTE = 1");
            InserirEdicaoSql(banco, 5, "Logo padaria", true, 1);
        }

        [Fact]
        public void S1_Estoque_MovimentosSaldosEDisponivel()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                var servico = new ServicoEstoque();
                var dia = new DateTime(2024, 8, 1);
                // insertEstoque takes local, effect, date, movement id, another id, product,
                // edition and four quantities, with a confirmation mark last. Entries and exits
                // are the first two quantities. Z carries its 40 in the third and P carries its
                // quantity in the fourth. The P rows differ only in their mark, 1, 2 or 0, which
                // sends 20 to pedido, 5 to "a embarcar" and 7 to implantado.
                servico.insertEstoque(3, "Z", dia, null, null, 300, 5, 0m, 0m, 40m, 0m, 1);
                servico.insertEstoque(3, "E", dia, 1, 1, 300, 5, 100m, 0m, 0m, 0m, 1);
                servico.insertEstoque(3, "S", dia, 2, 1, 300, 5, 0m, 30m, 0m, 0m, 1);
                servico.insertEstoque(3, "P", dia, 10, 1, 300, 5, 0m, 0m, 0m, 20m, 1);
                servico.insertEstoque(3, "P", dia, 11, 1, 300, 5, 0m, 0m, 0m, 5m, 2);
                servico.insertEstoque(3, "P", dia, 12, 1, 300, 5, 0m, 0m, 0m, 7m, 0);
                servico.insertEstoque(3, "V", dia, 13, 1, 300, 5, 0m, 9m, 0m, 0m, 1);
                // This is the only movement at local 4. Its 12 are counted in the overall balance
                // but not in local 3's current balance.
                servico.insertEstoque(4, "E", dia, 14, 1, 300, 5, 12m, 0m, 0m, 0m, 1);
                servico.insertEstoqueMinimo(300, 5, 50m);

                // (40 + 100 - 30 + 12) - 20 do pedido confirmado; a venda (V) e os pedidos não confirmados não contam.
                Assert.Equal(102m, servico.scalarEstoqueDisponivel(300, 5));
                // QUANTDISPONIVELREAL takes the 5 still to be shipped off the 102 available, which
                // gives 97.
                var disponivel = servico.getEstoqueDisponivelByProdEdicao(300, 5);
                Assert.Equal(102m, disponivel.QUANTDISPONIVEL);
                Assert.Equal(20m, disponivel.QUANTPEDIDO);
                Assert.Equal(5m, disponivel.QUANTAEMBARCAR);
                Assert.Equal(97m, disponivel.QUANTDISPONIVELREAL);
                // O saldo atual do local soma tudo o que passou por ele, venda inclusive.
                Assert.Equal(101m, servico.scalarEstoqueSaldoAtualByProdEdicaoLocal(300, 5, 3));

                // FABRICA is local 3 without the sale: 40 + 100 − 30 = 110. EXPEDICAO is local 4's
                // 12, so SALDO is 122. DISPONIVEL is 122 − 20 = 102.
                var balcao = servico.getEstoqueBalcaoByTodos().Single();
                Assert.Equal(110m, balcao.FABRICA);
                Assert.Equal(12m, balcao.EXPEDICAO);
                Assert.Equal(122m, balcao.SALDO);
                Assert.Equal(7m, balcao.IMPLANTADO);
                Assert.Equal(20m, balcao.PEDIDO);
                Assert.Equal(5m, balcao.AEMBARCAR);
                Assert.Equal(102m, balcao.DISPONIVEL);
                Assert.Equal(50m, balcao.ESTOQUEMINIMO);
                // The implanted balance reported here is the 40 of the Z movement.
                Assert.Equal(40m, servico.getSaldoImplantadoByProdEdicao(300, 5).Single().SALDO);

                // Confirmar o pedido 12 passa os 7 de implantado para pedido.
                servico.setEstoqueUpdateConfirmado(12, true);
                // With pedido 12 confirmed, pedido grows from 20 to 27 and available falls from
                // 102 to 95.
                Assert.Equal(95m, servico.scalarEstoqueDisponivel(300, 5));
                Assert.Equal(27m, servico.getEstoqueBalcaoByTodos().Single().PEDIDO);
                // Deleting movement 10 removes its 20 of pedido, so available goes from 95 back up
                // to 115.
                servico.deleteEstoqueByIdMov(10);
                Assert.Equal(115m, servico.scalarEstoqueDisponivel(300, 5));
                Assert.Equal(new[] { "P" }, servico.getEstoqueByIdmov(11).Select(e => e.EFEITO).ToArray());
            }
        }

        [Fact]
        public void S1_SaldoDisponivel_NuncaNegativoESoComOQueOCodigoConta()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                var servico = new ServicoEstoque();
                var dia = new DateTime(2024, 8, 1);
                servico.insertEstoque(3, "E", dia, 1, 1, 300, 5, 10m, 0m, 0m, 0m, 1);
                // The exit of 50 under effect M is ignored by the available figure, which stays at
                // 10 − 4 = 6.
                servico.insertEstoque(3, "M", dia, 2, 1, 300, 5, 0m, 50m, 0m, 0m, 1);
                servico.insertEstoque(3, "P", dia, 3, 1, 300, 5, 0m, 0m, 0m, 4m, 1);
                Assert.Equal(6m, servico.scalarEstoqueDisponivel(300, 5));
                Assert.Equal(6m, servico.getEstoqueDisponivelByProdEdicao(300, 5).QUANTDISPONIVEL);

                // Exiting 8 more would give 10 − 8 − 4 = −2, but the available figure is floored
                // at 0.
                servico.insertEstoque(3, "S", dia, 4, 1, 300, 5, 0m, 8m, 0m, 0m, 1);
                Assert.Equal(0m, servico.scalarEstoqueDisponivel(300, 5));
                // For an edition with no movements, the scalar returns 0 while the row query
                // returns null.
                Assert.Equal(0m, servico.scalarEstoqueDisponivel(300, 6));
                Assert.Null(servico.getEstoqueDisponivelByProdEdicao(300, 6));
                // A movement with no local is rejected with exactly Exception, not a subtype,
                // since Assert.Throws matches the type exactly.
                Assert.Throws<Exception>(() => servico.insertEstoque(null, "E", dia, 5, 1, 300, 5, 1m, 0m, 0m, 0m, 1));
            }
        }

        [Fact]
        public void S1_EstoquePersonalizadoPrensaEConferencia()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                InserirProdutoSql(banco, 201, "Sacola na prensa", 1, 1, 1, true);
                InserirProdutoSql(banco, 202, "Sacola sem estoque", 1, 1, 1, true);
                // Products 200 and 202 are linked to client 1 and edition 5. Product 202 never
                // gets a movement, yet the conferência below still lists it.
                banco.Executar("INSERT INTO CLIENTEPRODEDICAO (IDCLIENTE, IDPRD, IDEDICAO) VALUES (@p0, @p1, @p2)", "1", 200, 5);
                banco.Executar("INSERT INTO CLIENTEPRODEDICAO (IDCLIENTE, IDPRD, IDEDICAO) VALUES (@p0, @p1, @p2)", "1", 202, 5);
                var servico = new ServicoEstoque();
                var dia = new DateTime(2024, 8, 1);
                servico.insertEstoque(3, "E", dia, 1, 1, 200, 5, 50m, 0m, 0m, 0m, 1);
                servico.insertEstoque(3, "S", dia, 2, 1, 200, 5, 0m, 10m, 0m, 0m, 1);
                servico.insertEstoque(3, "P", dia, 3, 1, 200, 5, 0m, 0m, 0m, 5m, 1);
                // This exit of 3 carries mark 0, so it stays out of product 200's balance: 50 − 10
                // = 40, and 40 − 5 of pedido = 35 available.
                servico.insertEstoque(3, "S", dia, 4, 1, 200, 5, 0m, 3m, 0m, 0m, 0);
                servico.insertEstoque(3, "M", dia, 5, 1, 201, 5, 20m, 0m, 0m, 0m, 1);
                servico.insertEstoque(3, "M", dia, 6, 1, 201, 5, 0m, 5m, 0m, 0m, 0);

                // Product 200 is reached through client 1's vendor 7, which is also where the
                // "Padaria" fantasy name comes from. Vendor 8 owns nothing.
                var personalizado = servico.getEstoquePersonalizadoByIdVen(7).Single(p => p.IDPROD == 200);
                Assert.Equal(40m, personalizado.SALDO);
                Assert.Equal(5m, personalizado.PEDIDO);
                Assert.Equal(35m, personalizado.DISPONVEL);
                Assert.Equal("Padaria", personalizado.NOMEFANTASIACLIENTE);
                Assert.Empty(servico.getEstoquePersonalizadoByIdVen(8));

                // Prensa: 20 entrados menos os 5 ainda pendentes.
                var prensa = servico.getEstoquePrensaByPendentesPrensa().Single();
                Assert.Equal(201, prensa.IDPROD);
                Assert.Equal(20m, prensa.ENTRADAS);
                Assert.Equal(5m, prensa.SAIDASPENDENTES);

                // A conferência lista o que tem saldo e, sem saldo, as edições ativas dos clientes.
                var conferencia = servico.getEstoqueConferenciaScriptByPersonalizadoProducao(true);
                Assert.Equal(40m, conferencia.Single(c => c.IDPROD == 200).SALDO);
                Assert.Equal("Padaria", conferencia.Single(c => c.IDPROD == 202).NOMEFANTASIACLIENTE);
                Assert.Equal(0m, conferencia.Single(c => c.IDPROD == 202).SALDO);
                Assert.DoesNotContain(conferencia, c => c.IDPROD == 300);
            }
        }

        [Fact]
        public void S1_Balcao_PedidosOrcamentosENotasAEmbarcar()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                // Product 400 is also class 2, so it can take a balcão budget.
                InserirProdutoSql(banco, 400, "Bobina impressa", 2, 3, 2, true);
                banco.Executar("UPDATE PRODUTO SET IDLOCALESTOQUE = 4 WHERE IDPROD = 300");
                // Pedido 10 is open and pedido 11 carries status "F". Each gets one balcão item of
                // 8 units of product 300.
                InserirPedidoSql(banco, 10, 1, 1);
                InserirPedidoSql(banco, 11, 1, 1, "F");
                foreach (var idPed in new[] { 10, 11 })
                    banco.Executar("INSERT INTO PEDIDOITEM (IDPED, IDSEQITEM, IDEMP, IDPROD, IDEDICAO, IDNAT, ISBALCAO, CODSTATUSPROD, QUANTIDADE, QUANTIDADEAFATURAR, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO) VALUES (@p0, 1, 1, 300, 5, 1, 1, 'J', 8, 8, 0, 0, 0)", idPed);
                // Budget 20 is "A" and budget 21 is "F". Both hold 3 units of product 400, and
                // only the open one is returned.
                banco.Executar("INSERT INTO ORCAMENTO (IDORC, IDEMP, IDCLIENTEALVO, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDNAT, IDTIPOMOV) VALUES (@p0, 1, '', '00', @p1, 'ANA', 1, 1)", 20, "A");
                banco.Executar("INSERT INTO ORCAMENTO (IDORC, IDEMP, IDCLIENTEALVO, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDNAT, IDTIPOMOV) VALUES (@p0, 1, '', '00', @p1, 'ANA', 1, 1)", 21, "F");
                foreach (var idOrc in new[] { 20, 21 })
                    banco.Executar("INSERT INTO ORCAMENTOITEM (IDORC, IDSEQITEM, IDEMP, IDPROD, IDEDICAO, QUANTIDADE, IDNAT, ISBALCAO, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO) VALUES (@p0, 1, 1, 400, 5, 3, 1, 0, 0, 0, 0)", idOrc);
                banco.Executar("INSERT INTO CIDADE (IDCIDADE, NOME, UF) VALUES (@p0, @p1, 'MG')", 2, "Contagem");
                // Client 1's address points to city 2. The nota-to-ship row reads its CIDADEENT,
                // "Contagem", through that address.
                banco.Executar("INSERT INTO ENDERECO (IDENDERECO, IDCLIENTE, IDENDTIPO, IDCIDADE, UF) VALUES (@p0, @p1, @p2, @p3, 'MG')", 1, 1, 3, 2);
                banco.Executar("INSERT INTO NOTA (IDNOTA, IDEMP, IDCLIENTE, NUMERONOTA, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDTIPOMOV) VALUES (@p0, 1, 1, @p1, '00', 'A', 'ANA', 1)", 40, "N40");
                banco.Executar("INSERT INTO NOTAITEM (IDNOTA, IDSEQITEM, IDEMP, IDPROD, IDEDICAO, QUANTIDADE, VALORDESCONTOSUFRAMA, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO) VALUES (@p0, 1, 1, 300, 5, 12, 0, 0, 0, 0)", 40);
                var servico = new ServicoEstoque();

                // Só o pedido em aberto com item de balcão a faturar; só o orçamento em aberto de produto em bobina.
                Assert.Equal(new[] { 10 }, servico.getPedidoEstoqueBalcaoByProdEdicao(300, 5).Select(p => p.IDPED).ToArray());
                Assert.Equal(new[] { 20 }, servico.getOrcamentoEstoqueBalcaoByProdEdicao(400, 5).Select(o => o.IDORC).ToArray());

                // A saída da nota, ainda não confirmada, é o que falta embarcar.
                servico.insertEstoqueByNotaItemSaidas(40, new DateTime(2024, 8, 2), "S", 0);
                var saida = servico.getEstoqueByIdmov(40).Single();
                Assert.Equal(4, saida.LOCALESTOQUE);
                Assert.Equal(12m, saida.SAIDAS);
                var aEmbarcar = servico.getNotaAEmbarcarBalcaoByProdEdicao(300, 5).Single();
                Assert.Equal("N40", aEmbarcar.NUMERONOTA);
                Assert.Equal("Contagem", aEmbarcar.CIDADEENT);
                Assert.Equal(12m, aEmbarcar.SAIDAS);
                // Once movement 40 is confirmed, the nota drops out of the list of notas to ship.
                servico.setEstoqueUpdateConfirmado(40, true);
                Assert.Empty(servico.getNotaAEmbarcarBalcaoByProdEdicao(300, 5));
            }
        }

        [Fact]
        public void S1_FalhasNaoSomem_NotaSemLocalNaoGravaNada_PendenteSemMarcaEConfirmado()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                // Only product 300 gets a stock local. Product 200, in the second item of nota 41,
                // is left without one.
                banco.Executar("UPDATE PRODUTO SET IDLOCALESTOQUE = 4 WHERE IDPROD = 300");
                banco.Executar("INSERT INTO NOTA (IDNOTA, IDEMP, IDCLIENTE, NUMERONOTA, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, IDTIPOMOV) VALUES (@p0, 1, 1, @p1, '00', 'A', 'ANA', 1)", 41, "N41");
                foreach (var item in new[] { new[] { 1, 300 }, new[] { 2, 200 } })
                    banco.Executar("INSERT INTO NOTAITEM (IDNOTA, IDSEQITEM, IDEMP, IDPROD, IDEDICAO, QUANTIDADE, VALORDESCONTOSUFRAMA, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO) VALUES (41, @p0, 1, @p1, 5, 12, 0, 0, 0, 0)", item[0], item[1]);
                var servico = new ServicoEstoque();
                var dia = new DateTime(2024, 8, 2);

                // O produto do segundo item não tem local de estoque: a nota não grava a saída de nenhum item.
                Assert.ThrowsAny<Exception>(() => servico.insertEstoqueByNotaItemSaidas(41, dia, "S", 0));
                // No rows exist for movement 41 after the failure, so the first item's exit was
                // not kept either.
                Assert.Empty(servico.getEstoqueByIdmov(41));

                // Um segundo estoque mínimo do mesmo produto e edição falha, e a falha chega ao chamador.
                servico.insertEstoqueMinimo(300, 5, 50m);
                Assert.ThrowsAny<Exception>(() => servico.insertEstoqueMinimo(300, 5, 60m));

                // Um movimento sem marca de confirmação é pendente: é confirmado e leva a data.
                servico.insertEstoque(3, "E", dia, 42, 1, 300, 5, 10m, 0m, 0m, 0m, 0);
                // insertEstoque always writes a mark, 0 here. The raw update clears it to NULL,
                // which is the state updateEstoqueUpdateConfirmadoPendentes looks for.
                banco.Executar("UPDATE ZNTEstoque SET CONFIRMADO = NULL WHERE IDMOV = 42");
                servico.updateEstoqueUpdateConfirmadoPendentes(42, true, dia.AddDays(1));
                var movimento = servico.getEstoqueByIdmov(42).Single();
                // The pending row ends with CONFIRMADO stored as short 1 and DATAAPURACAO set to
                // the date that was passed in.
                Assert.Equal(new object[] { (short)1, dia.AddDays(1) }, new object[] { movimento.CONFIRMADO, movimento.DATAAPURACAO });
            }
        }

        #endregion

        #region S2 Bobinas

        [Fact]
        public void S2_Bobinas_NumeradasReservadasEDevolvidas()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                InserirPedidoSql(banco, 77, 1, 1);
                var servico = new ServicoEstoque();

                // insertEstoqueBobina returns the coil number, which counts up per product and
                // edition: 1 and 2 for edition 5, then 1 again for edition 6.
                Assert.Equal(1, servico.insertEstoqueBobina(300, 5, 250m, false));
                Assert.Equal(2, servico.insertEstoqueBobina(300, 5, 260m, false));
                Assert.Equal(1, servico.insertEstoqueBobina(300, 6, 270m, false));
                // This reserves coil 2 of product 300, edition 5 for movement 77. The text "P" is
                // stored with it and shows up as "P77" in NUMEROMOV.
                servico.insertReservaBobina(1, 300, 5, 2, 77, 1, "P");

                // The reservation script joins the coil's weight (260) with the product and
                // edition names.
                var reserva = servico.getReservaBobinaScriptByIdMov(77).Single();
                Assert.Equal(260m, reserva.PESO);
                Assert.Equal("Sacola de balcão", reserva.NOMEFANTASIAPRODUTO);
                Assert.Equal("Logo padaria", reserva.NOMEEDICAO);
                Assert.Equal(new[] { 2 }, servico.getEstoqueBobinaByReservadas(77).Select(b => b.IDBOB).ToArray());
                var controle = servico.getReservaBobinaScriptControleByIdProdEdicaoBob(300, 5, 2).Single();
                Assert.Equal("P77", controle.NUMEROMOV);
                Assert.Equal(SC_ReservaBobinaControle.ENUMTIPORESERVA.PEDIDO, controle.TIPORESERVA);

                // Deleting by movement frees coil 2, so both coils are available again. Deleting
                // coil 1 by product, edition and number leaves only coil 2.
                servico.deleteReservaBobinaByIdMov(77);
                Assert.Equal(new[] { 1, 2 }, servico.getEstoqueBobinaByDisponiveis(300, 5).Select(b => b.IDBOB).ToArray());
                servico.deleteEstoqueBobinaByProdEdicaoBob(300, 5, 1);
                Assert.Equal(new[] { 2 }, servico.getEstoqueBobinaByDisponiveis(300, 5).Select(b => b.IDBOB).ToArray());
            }
        }

        [Fact]
        public void S2_BobinaReservadaOuBloqueada_NaoEstaDisponivel()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                var servico = new ServicoEstoque();
                servico.insertEstoqueBobina(300, 5, 250m, false);
                servico.insertEstoqueBobina(300, 5, 260m, false);
                servico.insertEstoqueBobina(300, 5, 270m, false);
                servico.insertReservaBobina(1, 300, 5, 2, 77, 1, "P");
                // Locks on coils use IDBOBSEQ with origin "IDBOB", not the per-edition coil
                // number, so the sequence id is read back first.
                int idBobSeq3 = servico.getEstoqueBobinaByDisponiveis(300, 5).Single(b => b.IDBOB == 3).IDBOBSEQ;
                new ServicoGeral().setRegistroBloqueado(idBobSeq3, "IDBOB", "ANA");

                // Coil 2 is reserved and coil 3 is locked, so coil 1 is the only one available.
                Assert.Equal(new[] { 1 }, servico.getEstoqueBobinaByDisponiveis(300, 5).Select(b => b.IDBOB).ToArray());
                // Para o próprio movimento da reserva, a bobina continua à mão.
                Assert.Equal(new[] { 1, 2 }, servico.getEstoqueBobinaByDisponiveis(300, 5, 77).Select(b => b.IDBOB).ToArray());
                Assert.Equal(new[] { 2 }, servico.getEstoqueBobinaByIdmov(77).Select(b => b.IDBOB).ToArray());
            }
        }

        [Fact]
        public void S2_ControleDeBobinas_LivresReservadasEmAbertoEBloqueadas()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                InserirPedidoSql(banco, 77, 1, 1);
                InserirPedidoSql(banco, 78, 1, 1, "F");
                InserirPedidoSql(banco, 79, 1, 1);
                var servico = new ServicoEstoque();
                // The five coils get numbers 1 to 5 and weights 250 to 254.
                for (int i = 0; i < 5; i++)
                    servico.insertEstoqueBobina(300, 5, 250m + i, false);
                servico.insertReservaBobina(1, 300, 5, 2, 77, 1, "Pedido 77");
                servico.insertReservaBobina(1, 300, 5, 3, 78, 1, "Pedido 78");
                servico.insertReservaBobina(1, 300, 5, 5, 79, 1, "Pedido 79");
                // Movement 79 is still open, but its TMOVTEMPOS row has CONFIRMAENTREGA 2, which
                // removes its coil 5 from the control list.
                banco.Executar("INSERT INTO TMOVTEMPOS (CODCOLIGADA, IDMOV, CONFIRMAENTREGA) VALUES (1, @p0, @p1)", 79, 2);
                int idBobSeq4 = servico.getEstoqueBobinaByDisponiveis(300, 5).Single(b => b.IDBOB == 4).IDBOBSEQ;
                new ServicoGeral().setRegistroBloqueado(idBobSeq4, "IDBOB", "ANA");

                // Fica a livre (1), a reservada por pedido em aberto (2) e a bloqueada (4); saem a do pedido
                // fechado (3) e a do pedido que já está saindo para entrega (5).
                var controle = servico.getEstoqueBobinaControleScriptByControleBobina().OrderBy(b => b.IDBOB).ToList();
                Assert.Equal(new[] { 1, 2, 4 }, controle.Select(b => b.IDBOB).ToArray());
                // For a reserved coil, MOVIMENTO shows the reservation text. For the locked coil,
                // it shows the user who locked it.
                Assert.Equal("Pedido 77", controle[1].MOVIMENTO);
                Assert.Equal(77, controle[1].IDMOVRESERVA);
                Assert.Equal("ANA", controle[2].MOVIMENTO);
                // Even the free coil 1 carries the "Padaria" client name and its weight of 250.
                Assert.Equal("Padaria", controle[0].NOMEFANTASIACLIENTE);
                Assert.Equal(250m, controle[0].PESO);
            }
        }

        #endregion

        #region S3 Requisições e saídas avulsas

        [Fact]
        public void S3_Requisicao_PendenteAteSerRecebida()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                // The IDMOV counter starts at 500, so the new requisition is expected to get id
                // 501. Requisition ids therefore come from that counter.
                banco.Executar("INSERT INTO AUTOINC (CODAUTOINC, VALORAUTOINC, CODSERIE) VALUES (@p0, @p1, @p2)", "IDMOV", 500, "1");
                var servico = new ServicoEstoque();
                var dia = new DateTime(2024, 8, 5, 10, 0, 0);
                servico.insertEstoque(3, "E", dia, 1, 1, 300, 5, 30m, 0m, 0m, 0m, 1);

                // The last argument is the type, 1. It is used again for the pending list and for
                // the highest number.
                int idReq = servico.insertRequisicao("R-0001", dia, "ANA", 1);
                Assert.Equal(501, idReq);
                servico.insertRequisicaoItem(idReq, 1, 300, 5, 10m, null);

                var item = servico.getRequisicaoItemScriptByIdRequisicao(idReq).Single();
                Assert.Equal("Sacola de balcão", item.NOMEFANTASIAPRODUTO);
                Assert.Equal("Logo padaria", item.NOMEEDICAO);
                Assert.Equal(10m, item.QUANTSOLICITADA);
                // IDREQUISICAO is nullable in the pending list, hence the fallback to 0 when
                // comparing.
                Assert.Equal(new[] { idReq }, servico.getRequisicaoByPendentesTipo(1).Select(r => r.IDREQUISICAO ?? 0).ToArray());
                Assert.Equal("R-0001", servico.scalarRequisicaoMaxNumByIdTipo(1));
                // Enquanto pendente, a requisição aparece na conferência do balcão.
                var conferencia = servico.getEstoqueConferenciaScriptByBalcaoProducao().Single();
                Assert.Equal(30m, conferencia.SALDO);
                Assert.Equal(10m, conferencia.QUANTREQUISICAOPENDENTE);

                // Only 9 of the 10 are received. The competence date passed at confirmation,
                // dia.Date, is the key for the query by date.
                servico.updateRequisicaoItemQuantRecebidaByReqItem(idReq, 1, 9m);
                servico.updateRequisicaoConfirmacaoRequisicaoByIdRequisicao(idReq, dia.AddHours(2), dia.Date, true);
                Assert.Empty(servico.getRequisicaoByPendentesTipo(1));
                // After confirmation, the pending quantity becomes null rather than 0.
                Assert.Null(servico.getEstoqueConferenciaScriptByBalcaoProducao().Single().QUANTREQUISICAOPENDENTE);
                Assert.Equal(9m, servico.getRequisicaoItemScriptByDataCompetencia(dia.Date).Single().QUANTRECEBIDA);
            }
        }

        [Fact]
        public void S3_SaidaAvulsa_GravaCabecalhoEItens()
        {
            using (var banco = new BancoTeste())
            {
                InserirCadastroEstoque(banco);
                var servico = new ServicoEstoque();
                // The header id 900 is supplied by the caller, and the item is attached under the
                // same id.
                servico.insertSaidaAvulsa(900, "Amostras", "ANA", new DateTime(2024, 8, 6));
                servico.insertSaidaAvulsaItem(900, 1, 300, 5, 15m);

                var contexto = CamadaDados.DAO.ConexaoEntity.criarInstanciaUNIPRODEntities();
                Assert.Equal("Amostras", contexto.SaidasAvulsas.Single().HISTORICO);
                var saida = contexto.SaidasAvulsasItem.Single();
                // Edition 5 of the item comes back as the string "5" in CLICHE.
                Assert.Equal("5", saida.CLICHE);
                Assert.Equal(15m, saida.QUANTIDADE);
            }
        }

        #endregion
    }
}
