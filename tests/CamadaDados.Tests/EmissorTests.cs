/*
 * Tests the NF-e emitter, CT-e logistics and SEFAZ XML import services against a test database.
 * Each test opens a BancoTeste in a using block, seeds rows with raw SQL through Executar, creates
 * a service and asserts on what its queries and inserts return. Semear loads the shared catalog,
 * and the fixed ids used by InserirNota, InserirItem and InserirDuplicata (client 200, product 10,
 * edition 5, transporter 7, condition 1) point at rows it creates. SemearNota builds a full note
 * 1000 whose item, tax and installment figures add up to the fixed note total of 538.5.
 * DigitoModulo11 recomputes key check digits separately, so key assertions do not depend on the
 * services' own digit calculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
using CamadaDados.Servicos;
using Xunit;

namespace CamadaDados.Tests
{
    public class EmissorTests
    {
        /// <summary>
        /// Company filter passed to the list queries; it holds only IDEMP 1, so notes of any other
        /// company, such as company 2 in the transmission test, stay out of the results.
        /// </summary>
        private static readonly List<BD_Empresa> Matriz = new List<BD_Empresa> { new BD_Empresa { IDEMP = 1 } };

        /// <summary>Chave da nota 1000: SP, 03/2024, CNPJ da empresa, modelo 55, série 1, número 123, emissão normal.</summary>
        private const string Chave = "35240312345678000195550010000001231000001236";

        /// <summary>
        /// Cadastros sem serviço de inclusão no build: empresa 1 (cliente 100, CNPJ 12.345.678/0001-95, endereço em
        /// São Paulo/SP), cliente 200 (contribuinte de MG), tipo de movimento 1 (venda, gera chave e boleto), status N e C,
        /// produto 10 e edição 5, transportadora 7, condição 1 (30 dias) e o tipo de recebimento 1 (boleto).
        /// </summary>
        private static void Semear(BancoTeste banco)
        {
            // The state's CODIBGE is expected back as cUF and as the first two digits of the
            // access keys.
            banco.Executar("INSERT INTO ESTADO (SIGLA, CODIBGE, NOME) VALUES (@p0, @p1, @p2)", "SP", "35", "São Paulo");
            banco.Executar("INSERT INTO ESTADO (SIGLA, CODIBGE, NOME) VALUES (@p0, @p1, @p2)", "MG", "31", "Minas Gerais");
            banco.Executar("INSERT INTO CIDADE (IDCIDADE, CODIBGE, UF, NOME) VALUES (@p0, @p1, @p2, @p3)", 1, "3550308", "SP", "São Paulo");
            banco.Executar("INSERT INTO CIDADE (IDCIDADE, CODIBGE, UF, NOME) VALUES (@p0, @p1, @p2, @p3)", 2, "3106200", "MG", "Belo Horizonte");
            banco.Executar("INSERT INTO ENDTIPORUA (IDTIPORUA, DESCRICAO) VALUES (@p0, @p1)", 1, "Rua");
            // Client 100 is the issuing company's own registry entry; its punctuated CNPJ comes
            // back digits-only as emitente.CNPJ and fills positions 6 to 19 of the keys.
            banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOMEFANTASIA, NOME, CNPJCPF, INSCRESTADUAL, ISCONTRIBUINTE, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (@p0, @p1, @p2, @p3, @p4, 1, 'ANA', '0')",
                100, "Exemplo", "Empresa Exemplo Ltda", "12.345.678/0001-95", "110042490114");
            // IDTIPORUA 1 makes the street-type description a prefix of RUA in emitente.xLgr, and
            // the CEP is expected back without its hyphen.
            banco.Executar("INSERT INTO ENDERECO (IDENDERECO, IDCLIENTE, IDENDTIPO, UF, IDCIDADE, IDTIPORUA, RUA, NUMERO, CEP) VALUES (@p0, @p1, 1, @p2, @p3, 1, @p4, @p5, @p6)",
                1, 100, "SP", 1, "das Flores", "10", "01000-000");
            // CODREGIMETRIBUTARIO 3 is expected back as emitente.CRT.
            banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, IDCLIENTE, ATIVO, CODREGIMETRIBUTARIO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (@p0, @p1, @p2, 1, 3, 0, 0, 0)", 1, "Matriz", 100);
            // The recipient is in MG while the issuer is in SP, which the header reports as idDest
            // 2; being a contributor with a state registration gives indIEDest 1, and EMAILXML
            // becomes destinatario.email.
            banco.Executar("INSERT INTO CLIENTE (IDCLIENTE, NOMEFANTASIA, NOME, CNPJCPF, INSCRESTADUAL, ISCONTRIBUINTE, IDCLIENTETIPO, EMAILXML, CODUSUARIOCRIACAO, IDCLIENTEALVO) VALUES (@p0, @p1, @p2, @p3, @p4, 1, 3, @p5, 'ANA', '0')",
                200, "Mineiro", "Cliente Mineiro SA", "98.765.432/0001-10", "0620012340081", "xml@mineiro.com.br");
            banco.Executar("INSERT INTO ENDERECO (IDENDERECO, IDCLIENTE, IDENDTIPO, UF, IDCIDADE, RUA, NUMERO) VALUES (@p0, @p1, 1, @p2, @p3, @p4, @p5)",
                2, 200, "MG", 2, "Avenida Afonso Pena", "100");
            // N counts for accounting and C is the cancelled status; the transmission test
            // switches a note to C to exclude it.
            banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCONTABIL, RELCANCELADO) VALUES (@p0, @p1, 1, 0)", "N", "Normal");
            banco.Executar("INSERT INTO STATUSMOV (CODSTATUSMOV, DESCRICAO, RELCONTABIL, RELCANCELADO) VALUES (@p0, @p1, 0, 1)", "C", "Cancelada");
            // Sales type 1 is the default movement type of every note InserirNota creates.
            InserirTipoMovimento(banco, 1, "VEN", isDevolucao: false);
            // The punctuated CODNCM is expected back digits-only as the item NCM.
            banco.Executar("INSERT INTO PRODUTO (IDPROD, DESCRICAO, CODIGOPROD, CODNCM, CODUND, CODFORMAFISCAL, ISFATURAFRANQUIA) VALUES (@p0, @p1, @p2, @p3, 'UN', 'PA', 0)",
                10, "Etiqueta adesiva", "ETQ-10", "4821.10.00");
            // The edition description is what the emitter returns as the item's CLICHE.
            banco.Executar("INSERT INTO EDICAO (IDEDICAO, DESCRICAO) VALUES (@p0, @p1)", 5, "Logo azul");
            banco.Executar("INSERT INTO TRANSPORTADORA (IDTRA, NOME, CNPJCPF, RUA, NUMERO, CIDADE, UF, ISAUTOMATICO) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, 0)",
                7, "Transportes Rapidos", "11.222.333/0001-81", "Via Anhanguera", 100, "Campinas", "SP");
            banco.Executar("INSERT INTO CONDPAGAMENTO (IDCONDPAG, DESCRICAO, ISAPRAZOENTREGA) VALUES (@p0, @p1, 0)", 1, "30 dias");
            // One installment of 100% at 30 days; notes using condition 1 get indPag 1 in the
            // header.
            banco.Executar("INSERT INTO CONDPAGAMENTOPRAZO (IDCONDPAG, NSEQCONDPAG, PERCPAGAMENTO, PRAZO) VALUES (@p0, 1, 100, @p1)", 1, 30);
            // Receipt type 1 generates boletos; duplicates using it are reported with tPag 15.
            banco.Executar("INSERT INTO TIPORECEBIMENTO (IDTIPOREC, DESCRICAO, GERABOLETO) VALUES (@p0, @p1, 1)", 1, "Boleto");
        }

        private static void InserirTipoMovimento(BancoTeste banco, int idTipoMov, string codigo, bool isDevolucao)
        {
            banco.Executar("INSERT INTO TIPOMOVIMENTO (IDTIPOMOV, IDEMP, CODTIPOMOV, NATUREZAOPERACAO, USANATUREZAOPERACAO, IDFATURADUPLO, IDTIPOMOVCOVALENTE, IDEFEITOESTOQUE, IDFINALIDADENOTA, ISITINERANTE, ISRECEBIMENTO, GERABOLETO, GERACHAVEACESSO, USATRIBUTO, ISSEMPAPEL, ISBONIFICACAO, ISDEVOLUCAO, ISNOTASERVICO, ISSERVICOENTREGA, ISGERABOLETOEMFATURA, ISUSAVOLUMEORIGEM, ISMOSTRARELVENDA, ISPRODUCAOINTERNA) " +
                "VALUES (@p0, 1, @p1, @p2, 1, 0, 0, 0, @p3, 0, @p4, @p5, 1, 1, 0, 0, @p4, 0, 0, 0, 0, 1, 0)",
                idTipoMov, codigo, isDevolucao ? "Devolução de venda" : "Venda de produção", isDevolucao ? 4 : 1, isDevolucao ? 1 : 0, isDevolucao ? 0 : 1);
        }

        private static void InserirNota(BancoTeste banco, int idNota, string numero, string chave, int idTipoMov = 1, int? idTra = 7,
                                        int? idCondPag = 1, bool isBalcao = false, int? idStatusTransmissao = null, int idEmp = 1)
        {
            // Every note is for client 200, series 1, status N, with emission and exit time both
            // bound to @p2, volume 2 and VALORLIQUIDO 538.5, which comes back as vNF and as the
            // counter payment amount; ORDEMCOMPRA opens infCpl. idEmp is @p10, placed second in
            // VALUES.
            banco.Executar("INSERT INTO NOTA (IDNOTA, IDEMP, IDCLIENTE, NUMERONOTA, SERIE, CODFORMAFISCAL, CODSTATUSMOV, CODUSUARIO, DATAEMISSAO, DATASAIDA, IDTIPOMOV, IDTRA, IDCONDPAG, ISBALCAO, ISFRETEFOB, CHAVEACESSO, VOLUME, PESOBRUTO, PESOLIQUIDO, VALORLIQUIDO, ORDEMCOMPRA, IDSTATUSTRANSMISSAO) " +
                "VALUES (@p0, @p10, 200, @p1, '1', 'PA', 'N', 'ANA', @p2, @p2, @p3, @p4, @p5, @p6, 0, @p7, 2, 12.5, 12, 538.5, @p8, @p9)",
                idNota, numero, new DateTime(2024, 3, 15, 10, 0, 0), idTipoMov, idTra, idCondPag, isBalcao, chave, "OC-77", idStatusTransmissao, idEmp);
        }

        /// <summary>
        /// Item da nota: quantidade × preço, frete, desconto, clichê, ICMS (CST, base, alíquota, valor), IPI (CST, base,
        /// alíquota, valor) e PIS/COFINS (alíquota e valor).
        /// </summary>
        private static void InserirItem(BancoTeste banco, int idNota, int idSeqItem, decimal quantidade, decimal preco, decimal frete,
                                        decimal desconto, decimal cliche, string cst, decimal baseIcms, decimal aliqIcms, decimal valorIcms,
                                        string cstIpi, decimal? valorIpi, decimal aliqPis, decimal valorPis)
        {
            // CFOP is fixed at 6.101. The IPI base is valorIpi × 20 at a fixed 5%, so 13.5 gives a
            // base of 270 and 5% of 270 is 13.5 again; a null valorIpi leaves base and value null.
            // PIS and COFINS share the base quantity × price (@p14 used twice), with COFINS fixed
            // at 7.6% and value 0.
            banco.Executar("INSERT INTO NOTAITEM (IDNOTA, IDSEQITEM, IDEMP, IDPROD, IDEDICAO, QUANTIDADE, PRECOUNITARIO, VALORFRETE, VALORDESCONTO, VALORCLICHE, CFOP, CST, BASEICMS, ALIQICMS, VALORICMS, CSTIPI, BASEIPI, ALIQIPI, VALORIPI, BASEPIS, ALIQPIS, VALORPIS, BASECOFINS, ALIQCOFINS, VALORCOFINS, VALORDESCONTOSUFRAMA, VALORBRUTO, VALORFINANCEIRO, VALORLIQUIDO) " +
                "VALUES (@p0, @p1, 1, 10, 5, @p2, @p3, @p4, @p5, @p6, '6.101', @p7, @p8, @p9, @p10, @p11, @p12, 5, @p13, @p14, @p15, @p16, @p14, 7.6, 0, 0, 0, 0, 0)",
                idNota, idSeqItem, quantidade, preco, frete, desconto, cliche, cst, baseIcms, aliqIcms, valorIcms, cstIpi,
                valorIpi == null ? (decimal?)null : valorIpi * 20, valorIpi, quantidade * preco, aliqPis, valorPis);
        }

        private static void InserirDuplicata(BancoTeste banco, int idDup, int idNota, DateTime vencimento, decimal valor)
        {
            // NUMERO is "123/" plus the id, yet the emitter reports its own sequential nDup; every
            // duplicate uses receipt type 1.
            banco.Executar("INSERT INTO DUPLICATA (IDDUP, IDEMP, NUMERO, IDNOTA, ISRECEBIMENTO, IDTIPOREC, DATAVENCIMENTO, VALORBRUTO, VALORCREDITO) VALUES (@p0, 1, @p1, @p2, 1, 1, @p3, @p4, 0)",
                idDup, "123/" + idDup, idNota, vencimento, valor);
        }

        /// <summary>Nota 1000 com dois itens (o primeiro com IPI) e duas duplicatas.</summary>
        private static void SemearNota(BancoTeste banco)
        {
            // Note 1000 relies on the catalog for client, product, transporter and condition ids.
            Semear(banco);
            InserirNota(banco, 1000, "123", Chave);
            // Item 1: 1000 × 0.25 = 250, freight 10, discount 5, cliché 20, IPI 13.5; item 2: 500
            // × 0.5 = 250. Then 250 + 250 + 10 − 5 + 20 + 13.5 = 538.5, the note's VALORLIQUIDO.
            InserirItem(banco, 1000, 1, 1000m, 0.25m, 10m, 5m, 20m, "00", 275m, 12m, 33m, "50", 13.5m, 1.65m, 4.13m);
            InserirItem(banco, 1000, 2, 500m, 0.5m, 0m, 0m, 0m, "00", 250m, 12m, 30m, null, null, 0m, 0m);
            // Two installments of 269.25 add up to 538.5; the later due date is inserted first and
            // with the higher id, so the nDup assertion shows numbering follows dVenc rather than
            // insertion order or id.
            InserirDuplicata(banco, 502, 1000, new DateTime(2024, 5, 15), 269.25m);
            InserirDuplicata(banco, 501, 1000, new DateTime(2024, 4, 15), 269.25m);
        }

        /// <summary>Dígito verificador da chave de acesso calculado à parte (módulo 11, pesos 2 a 9 da direita).</summary>
        private static char DigitoModulo11(string chave43)
        {
            // Example for "12": 2 × 2 + 1 × 3 = 7, 7 % 11 = 7, digit 11 − 7 = 4; remainders 0 and
            // 1 both give digit 0.
            int soma = 0, peso = 2;
            for (int i = chave43.Length - 1; i >= 0; i--)
            {
                soma += (chave43[i] - '0') * peso;
                // Weights run 2, 3, …, 9 from the rightmost digit and then restart at 2.
                peso = peso == 9 ? 2 : peso + 1;
            }
            int resto = soma % 11;
            return (char)('0' + (resto < 2 ? 0 : 11 - resto));
        }

        [Fact]
        public void Emissor_DadosDaNFeDaNota()
        {
            using (var banco = new BancoTeste())
            {
                SemearNota(banco);
                var servico = new ServicoEmissor();

                var cabecalho = servico.getEmissorCabecalhoByIdNota(1000);
                // The header Id is the literal prefix "NFe" followed by the stored 44-digit key.
                Assert.Equal("NFe" + Chave, cabecalho.Id);
                // cNF and cDV are key positions 35 to 42 and 43; cMunFG is the IBGE code of the
                // issuer's city.
                Assert.Equal(new[] { "35", "00000123", "6", "123", "Venda de produção", "3550308" },
                    new[] { cabecalho.cUF, cabecalho.cNF, cabecalho.cDV, cabecalho.nNF, cabecalho.natOp, cabecalho.cMunFG });
                // Expected mod 55, outgoing tpNF 1, interstate idDest 2, deferred indPag 1 from
                // the 30-day condition, normal finNFe 1 and indFinal 0.
                Assert.Equal(new int?[] { 55, 1, 2, 1, 1, 0 }, new[] { cabecalho.mod, cabecalho.tpNF, cabecalho.idDest, cabecalho.indPag, cabecalho.finNFe, cabecalho.indFinal });

                var emitente = servico.getEmissorEmitenteByIdNota(1000);
                Assert.Equal(new[] { "12345678000195", "Rua das Flores", "São Paulo", "SP", "01000000" },
                    new[] { emitente.CNPJ, emitente.xLgr, emitente.xMun, emitente.UF, emitente.CEP });
                Assert.Equal(3, emitente.CRT);
                var destinatario = servico.getEmissorDestinatarioByIdNota(1000);
                Assert.Equal(new[] { "98765432000110", "Cliente Mineiro SA", "3106200", "MG", "03", "xml@mineiro.com.br" },
                    new[] { destinatario.CNPJ, destinatario.xNome, destinatario.cMun, destinatario.UF, destinatario.CODTCF, destinatario.email });
                Assert.Equal(1, destinatario.indIEDest);

                var itens = servico.getEmissorItemByIdNota(1000).OrderBy(i => i.nItem).ToList();
                Assert.Equal(2, itens.Count);
                // Punctuation is stripped from NCM and CFOP, and the edition description fills
                // CLICHE.
                Assert.Equal(new[] { "ETQ-10", "Logo azul", "48211000", "6101", "UN" }, new[] { itens[0].cProd, itens[0].CLICHE, itens[0].NCM, itens[0].CFOP, itens[0].uCom });
                // vProd is 1000 × 0.25 and vOutro carries the cliché value.
                Assert.Equal(new decimal?[] { 250m, 10m, 5m, 20m }, new[] { itens[0].vProd, itens[0].vFrete, itens[0].vDesc, itens[0].vOutro });

                var total = servico.getEmissorTotalByIdNota(1000);
                // vBC is 275 + 250, vICMS is 33 + 30, and vIPI comes only from item 1.
                Assert.Equal(new decimal?[] { 500m, 525m, 63m, 13.5m, 538.5m }, new[] { total.vProd, total.vBC, total.vICMS, total.vIPI, total.vNF });
                Assert.Equal("Transportes Rapidos", servico.getEmissorTransportadoraByIdNota(1000).xNome);
                Assert.Equal(2, servico.getEmissorVolumeByIdNota(1000).Single().qVol);
                // nDup is a three-digit sequence in due-date order, not the stored NUMERO.
                Assert.Equal(new[] { "001", "002" }, servico.getEmissorDuplicataByIdNota(1000).OrderBy(d => d.dVenc).Select(d => d.nDup).ToArray());
                // One payment line per duplicate, each typed 15 through the boleto receipt type.
                Assert.Equal(new[] { "15", "15" }, servico.getEmissorPagamentoByIdNota(1000).Select(p => p.tPag).ToArray());
                Assert.StartsWith("Pedido de compra: OC-77.", servico.getEmissorInfCplByIdNota(1000).infCpl);
                var nota = servico.getEmissorNotasByIdNota(1000);
                // The summary uses the recipient's fantasy name, state and city plus the stored
                // key.
                Assert.Equal(new[] { "Mineiro", "MG", "Belo Horizonte", Chave }, new[] { nota.CLIENTE, nota.UF, nota.CIDADE, nota.CHAVE });
            }
        }

        [Fact]
        public void ChaveAcesso_TrocaDaFormaDeEmissaoRefazODigitoEMantemOTamanho()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                InserirNota(banco, 1000, "123", Chave);
                InserirNota(banco, 1001, "124", null);
                var servico = new ServicoEmissor();

                // Type 6 replaces the emission-type digit at index 34 and the check digit is
                // recomputed from 6 to 7, keeping 44 characters.
                string contingencia = servico.scalarModificaChaveChaveAcessoByIdNotaTipo(1000, '6');
                Assert.Equal("35240312345678000195550010000001236000001237", contingencia);
                Assert.Equal(44, contingencia.Length);
                Assert.Equal(DigitoModulo11(contingencia.Substring(0, 43)), contingencia[43]);
                // The header Id carries the changed key afterwards, so the call writes the new key
                // to the note.
                Assert.Equal(contingencia, servico.getEmissorCabecalhoByIdNota(1000).Id.Substring(3));

                // The test expects the original key back both for type 1 and for the character X.
                Assert.Equal(Chave, servico.scalarModificaChaveChaveAcessoByIdNotaTipo(1000, '1'));
                Assert.Equal(Chave, servico.scalarModificaChaveChaveAcessoByIdNotaTipo(1000, 'X'));
                // A note with a null key and a note id with no row both give null.
                Assert.Null(servico.scalarModificaChaveChaveAcessoByIdNotaTipo(1001, '6'));
                Assert.Null(servico.scalarModificaChaveChaveAcessoByIdNotaTipo(9999, '6'));
            }
        }

        [Fact]
        public void Impostos_GrupoPeloCstEIpiSoNoItemQueTem()
        {
            using (var banco = new BancoTeste())
            {
                SemearNota(banco);
                InserirNota(banco, 1001, "124", null);
                InserirItem(banco, 1001, 1, 10m, 1m, 0m, 0m, 0m, "102", 0m, 0m, 0m, null, null, 0m, 0m);
                var servico = new ServicoEmissor();

                // CST 00 on both items of note 1000 selects the ICMS00 group.
                Assert.Equal(new[] { "ICMS00", "ICMS00" }, servico.getEmissorICMSByIdNota(1000).Select(i => i.TIPOICMS).ToArray());
                // CST 102 selects the Simples Nacional group ICMSSN102.
                Assert.Equal("ICMSSN102", servico.getEmissorICMSByIdNotaSeqItem(1001, 1).TIPOICMS);
                // Only item 1 has CSTIPI, so Single holds; the test expects enquadramento code
                // 999.
                var ipi = servico.getEmissorIPIByIdNota(1000).Single();
                Assert.Equal(new object[] { 1, "IPITrib", "999", 13.5m }, new object[] { ipi.NSEQITMMOV, ipi.TIPOIPI, ipi.cEnq, ipi.vIPI });
                // An item without IPI returns null, not an empty group.
                Assert.Null(servico.getEmissorIPIByIdNotaSeqItem(1000, 2));
                // The PIS group follows the rate: item 1 at 1.65% gives 01/PISAliq, item 2 at zero
                // gives 49/PISOutr.
                Assert.Equal(new[] { "01:PISAliq", "49:PISOutr" },
                    servico.getEmissorPisByIdNota(1000).OrderBy(p => p.NSEQITMMOV).Select(p => p.CST + ":" + p.TIPOPIS).ToArray());
                // COFINS is fixed at 7.6% in InserirItem, so both items get the Aliq group.
                Assert.Equal(new[] { "COFINSAliq", "COFINSAliq" }, servico.getEmissorCofinsByIdNota(1000).Select(c => c.TIPOCOFINS).ToArray());
            }
        }

        [Fact]
        public void Partilha_ItemComDifalVaiAoGrupoDoDestinoEAoTexto()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                InserirNota(banco, 1000, "123", Chave);
                InserirItem(banco, 1000, 1, 100m, 1m, 0m, 0m, 0m, "00", 100m, 12m, 12m, null, null, 0m, 0m);
                // InserirItem does not fill the interstate-sharing columns, so they are set
                // afterwards on every item of note 1000.
                banco.Executar("UPDATE NOTAITEM SET ALIQINTERNAICMSDESTINO = 18, ALIQPARTICMSDESTINO = 100, VALORPARTICMSDESTINO = 6, VALORPARTICMSORIGEM = 0, ALIQFCP = 2, VALORFCP = 2 WHERE IDNOTA = @p0", 1000);
                var servico = new ServicoEmissor();

                var icms = servico.getEmissorICMSByIdNotaSeqItem(1000, 1);
                Assert.Equal(1, icms.tagUFDest);
                // vBCUFDest equals the item's ICMS base of 100; tagUFDest 1 marks that the
                // destination group is present.
                Assert.Equal(new decimal?[] { 100m, 18m, 6m, 2m, null }, new[] { icms.vBCUFDest, icms.pICMSUFDest, icms.vICMSUFDest, icms.vFCPUFDest, icms.vFCP });
                var total = servico.getEmissorTotalByIdNota(1000);
                // Totals add the item's destination ICMS of 6 and FCP of 2, while vFCP totals 0
                // even though the item's vFCP is null.
                Assert.Equal(new decimal?[] { 6m, 2m }, new[] { total.vICMSUFDest, total.vFCPUFDest });
                Assert.Equal(0m, total.vFCP);
                var difal = servico.getEmissorInfAdicDifalByIdNota(1000);
                // VALOR is 6 + 2 = 8, and the text shows amounts with a comma as decimal
                // separator.
                Assert.Equal(8m, difal.VALOR);
                Assert.Contains("ICMS da UF de destino R$ 6,00", difal.DESCRICAO);
            }
        }

        [Fact]
        public void Pagamento_SemDuplicataESemPagamentoOuDinheiroNoBalcao()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                // Note 1000 has no transporter, no payment condition and no duplicates.
                InserirNota(banco, 1000, "123", Chave, idTra: null, idCondPag: null);
                // Note 1001 is a counter sale and still keeps condition 1 and transporter 7.
                InserirNota(banco, 1001, "124", null, isBalcao: true);
                var servico = new ServicoEmissor();

                var semPagamento = servico.getEmissorPagamentoByIdNota(1000).Single();
                // Without duplicates or condition the single payment line is tPag 90 with value 0
                // and TEMFATURA 0.
                Assert.Equal(new object[] { "90", 0m, 0 }, new object[] { semPagamento.tPag, semPagamento.vPag, semPagamento.TEMFATURA });
                var balcao = servico.getEmissorPagamentoByIdNota(1001).Single();
                // A counter sale gives one cash line, tPag 01, for the whole 538.5.
                Assert.Equal(new object[] { "01", 538.5m }, new object[] { balcao.tPag, balcao.vPag });
                Assert.Empty(servico.getEmissorDuplicataByIdNota(1000));
                Assert.Null(servico.getEmissorTransportadoraByIdNota(1000));
                // The same note without a condition gets indPag 2 and indPres 9.
                Assert.Equal(new int?[] { 2, 9 }, new[] { servico.getEmissorCabecalhoByIdNota(1000).indPag, servico.getEmissorCabecalhoByIdNota(1000).indPres });
            }
        }

        [Fact]
        public void NotaReferenciada_DevolucaoApontaAChaveDaNotaDeOrigem()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                InserirTipoMovimento(banco, 2, "DEV", isDevolucao: true);
                InserirNota(banco, 1000, "123", Chave);
                InserirNota(banco, 1001, "124", null, idTipoMov: 2);
                InserirNota(banco, 1002, "125", null);
                // Note 1000 is linked to both 1001, a devolution type, and 1002, a sales type;
                // only the devolution yields a referenced note.
                banco.Executar("INSERT INTO ZZMOVRELAC (IDMOVORIGEM, CODCOLORIGEM, IDMOVDESTINO, CODCOLDESTINO) VALUES (@p0, 1, @p1, 1)", 1000, 1001);
                banco.Executar("INSERT INTO ZZMOVRELAC (IDMOVORIGEM, CODCOLORIGEM, IDMOVDESTINO, CODCOLDESTINO) VALUES (@p0, 1, @p1, 1)", 1000, 1002);
                var servico = new ServicoEmissor();

                var referencia = servico.getEmissorNotaRefByIdNota(1001).Single();
                // refNFe is the origin note's key, with both movement ids returned.
                Assert.Equal(new object[] { Chave, 1000, 1001 }, new object[] { referencia.refNFe, referencia.IDMOVORIGEM, referencia.IDMOVDEVOLUCAO });
                Assert.Empty(servico.getEmissorNotaRefByIdNota(1002));
                var cabecalho = servico.getEmissorCabecalhoByIdNota(1001);
                Assert.Equal(new int?[] { 0, 4 }, new[] { cabecalho.tpNF, cabecalho.finNFe });
            }
        }

        [Fact]
        public void Resposta_AUltimaDaNotaDizASituacaoDaTransmissao()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                InserirNota(banco, 1000, "123", Chave);
                // Status 1 is not transmitted and status 2 is; each cStat below maps to one of
                // them.
                banco.Executar("INSERT INTO NOTASTATUSTRANSMISSAO (IDSTATUSTRANSMISSAO, DESCRICAO, ISTRANSMITIDO, ISCONTINGENCIA, ISCANCELADO) VALUES (@p0, @p1, @p2, 0, 0)", 1, "Rejeitada", 0);
                banco.Executar("INSERT INTO NOTASTATUSTRANSMISSAO (IDSTATUSTRANSMISSAO, DESCRICAO, ISTRANSMITIDO, ISCONTINGENCIA, ISCANCELADO) VALUES (@p0, @p1, @p2, 0, 0)", 2, "Autorizada", 1);
                banco.Executar("INSERT INTO NOTASTATUSTRANSMISSAOCSTAT (CSTAT, IDSTATUSTRANSMISSAO, DESCRICAO, ISCONTINGENCIA) VALUES (@p0, @p1, @p2, 0)", 539, 1, "Duplicidade");
                banco.Executar("INSERT INTO NOTASTATUSTRANSMISSAOCSTAT (CSTAT, IDSTATUSTRANSMISSAO, DESCRICAO, ISCONTINGENCIA) VALUES (@p0, @p1, @p2, 0)", 100, 2, "Autorizado o uso");
                var servico = new ServicoEmissor();
                Assert.Empty(servico.getEmissorRespostaEnvioNFeByIdNota(1000));

                // The rejection response carries IDNOTA 1000.
                servico.insertNotaNFeResposta(1000, Chave, 1, "SP_NFE", new DateTime(2024, 3, 15, 10, 1, 0), null, null, 539, "Rejeição: Duplicidade", "4.00", false, null);
                // The authorization carries no IDNOTA, only the same key and a later time.
                servico.insertNotaNFeResposta(null, Chave, 1, "SP_NFE", new DateTime(2024, 3, 15, 10, 2, 0), "135240000000001", "abc", 100, "Autorizado o uso da NF-e", "4.00", false, null);

                // Single with cStat 100 shows the responses are found through the key and only the
                // latest one is returned; CSTATGRUPO is the status mapped to that cStat.
                var resposta = servico.getEmissorRespostaEnvioNFeByIdNota(1000).Single();
                Assert.Equal(new object[] { 100, 2, 1, "Autorizada", Chave }, new object[] { resposta.CSTAT, resposta.CSTATGRUPO, resposta.TRANSMITIDA, resposta.STATUSTRANSMISSAO, resposta.CHNFE });
                // This query returns only the row holding IDNOTA 1000, the rejection.
                Assert.Equal("Duplicidade", servico.getNotaNFeRespostaScriptCSATByIdNota(1000).Single().DESCSTATUSTRANSMISSAOCSTAT);
                // Searching by key finds both rows.
                Assert.Equal(2, servico.getNotaNFeRespostaByChaveAcesso(Chave).Count);
                // After deleting cStat 539 for note 1000, no row holds IDNOTA 1000, because the
                // authorization row has none.
                servico.deleteNotaNFeRespostaByIdNotaCSTAT(1000, 539);
                Assert.Empty(servico.getNotaNFeRespostaByIdNota(1000));
            }
        }

        [Fact]
        public void Transmitir_SoNotaComChaveDeTipoQueGeraChaveNaoCanceladaEDaEmpresaValida()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                // Company 2 is active but absent from Matriz.
                banco.Executar("INSERT INTO EMPRESA (IDEMP, NOME, IDCLIENTE, ATIVO, USAEMISSORNFSE, USAIMPORTADORXML, ISFATURAFRANQUIA) VALUES (2, 'Filial', 100, 1, 0, 0, 0)");
                InserirNota(banco, 1000, "123", Chave);
                InserirNota(banco, 1001, "124", null);
                // Note 1002 has a key but is switched to cancelled; note 1003 has a key but
                // belongs to company 2.
                InserirNota(banco, 1002, "125", "35240312345678000195550010000001251000001250");
                banco.Executar("UPDATE NOTA SET CODSTATUSMOV = 'C' WHERE IDNOTA = @p0", 1002);
                InserirNota(banco, 1003, "126", "35240312345678000195550010000001261000001261", idEmp: 2);
                var servico = new ServicoEmissor();

                // Only 1000 has a key, status N, a key-generating type and a company in Matriz.
                Assert.Equal(new[] { 1000 }, servico.getEmissorNotasByATransmitir(Matriz).Select(n => n.IDMOV).ToArray());
                // 1001 is the only note of company 1 without a key.
                Assert.Equal(new[] { 1001 }, servico.getEmissorNotasBySemChaveAcesso(Matriz).Select(n => n.IDMOV).ToArray());
                Assert.True(servico.ScalarEmissorNotaPodeTransmitir(1000));
                // A cancelled note with a key cannot be transmitted.
                Assert.False(servico.ScalarEmissorNotaPodeTransmitir(1002));
            }
        }

        [Fact]
        public void EventosEWebService_GravaELeOsDaNota()
        {
            using (var banco = new BancoTeste())
            {
                // No Semear: events and web service rows need no catalog rows.
                banco.Executar("INSERT INTO WEBSERVICENFETIPO (IDTIPOWEBSERVICE, DESCRICAO) VALUES (@p0, @p1)", 1, "Autorização");
                banco.Executar("INSERT INTO WEBSERVICENFE (UFEMITENTE, IDTIPOWEBSERVICE, ISAMBIENTEPRODUCAO, VERSAO, ENDERECOURL) VALUES (@p0, 1, 1, @p1, @p2)", "SP", "4.00", "https://nfe.fazenda.sp.gov.br/ws/nfeautorizacao4.asmx");
                var servico = new ServicoEmissor();

                // The event is stored for note 1000 even though no NOTA row exists.
                servico.insertNotaNFeEvento(1000, 1, Chave, new DateTime(2024, 3, 16), "Carta de correção", "98765432000110", 35, 110110, 1, "SP_EVENTOS", 135, "135240000000002", "1.00", "Evento registrado");
                Assert.Equal(110110, servico.getNotaNFeEventoByIdNota(1000).Single().TPEVENTO);
                Assert.EndsWith("nfeautorizacao4.asmx", servico.getWebServiceNFeByUFTipoVersaoAmbiente("SP", 1, "4.00", true).ENDERECOURL);
                // The production flag is part of the lookup; with false there is no row, so null.
                Assert.Null(servico.getWebServiceNFeByUFTipoVersaoAmbiente("SP", 1, "4.00", false));
                Assert.Equal("Autorização", servico.getWebServiceNFeTipoByTodos().Single().DESCRICAO);
            }
        }

        [Fact]
        public void Logistica_CteEmitidoComChaveNovaNotasENumeracao()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                InserirNota(banco, 1000, "123", Chave);
                // Taxation row for a taker outside Simples: CST 00 at 12%.
                banco.Executar("INSERT INTO CTRCEMITIDOTRIBUTACAOICMS (IDTRIBICMSCTRC, ISOPTANTESIMPLESTOMADOR, ALIQUOTAICMS, CSTICMS) VALUES (1, 0, 12, '00')");
                var servico = new ServicoLogistica();
                var emissao = new DateTime(2024, 3, 15, 10, 20, 30);

                // The first argument becomes the emission-type digit, the second the number, the
                // fourth the series and the fifth the company whose state and CNPJ are used.
                string chave = servico.scalarChaveAcessoCTeGerarNova(1, 123, emissao, 1, 1);
                var tributacao = servico.getCTRCEmitidoTributacaoICMSByIsOptanteSimples(false);
                // ICMS of 6 is 12% of the base of 50; the id returned by the insert keys the later
                // calls.
                int id = servico.insertCTRCEmitido(1, 100, 200, 1, 123, chave, emissao, "6353", "Prestação de serviço de transporte", 50m, 538.5m, 12.5m, 2,
                    null, null, null, null, tributacao.CSTICMS, 50m, tributacao.ALIQUOTAICMS, 6m, null, null, null, null, null, null, null, null, null,
                    false, "N", "CTE1", 1, "ANA", "12345678");
                servico.insertCTRCEmitidoNotaRelac(id, 1000, Chave);

                var cte = servico.getCTRCEmitidoScriptByIdCTRCEmitido(id);
                // NUMEROSNOTAS lists the NUMERONOTA of the notes linked through
                // insertCTRCEmitidoNotaRelac.
                Assert.Equal(new object[] { "35240312345678000195570010000001231151020300", "Matriz", "Mineiro", "123" },
                    new object[] { cte.CHAVEACESSOCTE, cte.NOMEEMPRESAEMITENTE, cte.NOMEFANTCLIENTEDESTINATARIO, cte.NUMEROSNOTAS });
                Assert.Equal(chave, servico.scalarCTRCEmitidoChaveAcessoByIdCTRCEmitido(id));
                // The period runs from the emission day to the next day, for company 1 and client
                // 200.
                Assert.Equal(new[] { id }, servico.getCTRCEmitidoByPeriodoEmissaoIdEmp(emissao.Date, emissao.Date.AddDays(1), 1, 200).Select(c => c.IDCTRCEMITIDO).ToArray());

                servico.insertCTRCEmitidoRecNum("CTE1", 15);
                servico.insertCTRCEmitidoRecNum("CTE1", 12);
                servico.insertCTRCEmitidoRecNum("CTE2", 12);
                // The minimum is per series: CTE1 holds 15 and 12, and the CTE2 row is ignored.
                Assert.Equal(12, servico.scalarCTRCEmitidoRecNumMinNumeroBySerie("CTE1"));
                servico.deleteCTRCEmitidoRecNumBySerieNumero("CTE1", 12);
                // Deleting 12 from CTE1 leaves 15 as its minimum.
                Assert.Equal(15, servico.scalarCTRCEmitidoRecNumMinNumeroBySerie("CTE1"));
            }
        }

        [Fact]
        public void ChaveCTe_PartesDoEmitenteEDigitoModulo11()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                var servico = new ServicoLogistica();

                // Expected layout: state, two-digit year and month, CNPJ, model 57, series 12 as
                // 012, number padded to nine digits, type 5, and the emission's day, hour, minute
                // and second as eight digits.
                string chave = servico.scalarChaveAcessoCTeGerarNova(5, 987654, new DateTime(2023, 11, 2, 8, 9, 7), 12, 1);
                Assert.Equal(44, chave.Length);
                Assert.Equal(new[] { "35", "2311", "12345678000195", "57", "012", "000987654", "5", "02080907" },
                    new[] { chave.Substring(0, 2), chave.Substring(2, 4), chave.Substring(6, 14), chave.Substring(20, 2), chave.Substring(22, 3),
                            chave.Substring(25, 9), chave.Substring(34, 1), chave.Substring(35, 8) });
                Assert.Equal(DigitoModulo11(chave.Substring(0, 43)), chave[43]);
                // Company 99 has no row, so no key is generated.
                Assert.Null(servico.scalarChaveAcessoCTeGerarNova(1, 1, DateTime.Today, 1, 99));
            }
        }

        [Fact]
        public void ImportarXml_RespostasDaSefazEConsulta()
        {
            using (var banco = new BancoTeste())
            {
                Semear(banco);
                banco.Executar("INSERT INTO IMPORTRESPOSTASEFAZTIPOORIGEM (IDTIPOORIGEM, DESCRICAO) VALUES (@p0, @p1)", 1, "Distribuição DF-e");
                var servico = new ServicoImportarXml();

                // NSUs are 15-digit zero-padded text.
                servico.insertImportRespostaSefaz(1, 1, "000000000000009", "resNFe_v1.01.xsd", "<resNFe><chNFe>35240312345678000195550010000001231000001236</chNFe></resNFe>", new DateTime(2024, 3, 1), new DateTime(2024, 3, 2));
                servico.insertImportRespostaSefaz(1, 1, "000000000000010", "procNFe_v4.00.xsd", "<nfeProc><NFe /></nfeProc>", new DateTime(2024, 3, 5), new DateTime(2024, 3, 6));
                // The test requires an exception for this call, whose XML is not closed and whose
                // dates are null.
                Assert.ThrowsAny<Exception>(() => servico.insertImportRespostaSefaz(1, 1, "000000000000011", "resNFe_v1.01.xsd", "<resNFe>", null, null));

                // The maximum is taken over the NSU text; zero padding makes text order match
                // numeric order.
                Assert.Equal("000000000000010", servico.scalarImportRespostaSefazMaxNSUByTipoEmp(1, 1));
                Assert.Equal(1, servico.scalarImportRespostaSefazCountByNSUTipoEmp(1, "000000000000009", 1));
                Assert.Equal("<resNFe><chNFe>35240312345678000195550010000001231000001236</chNFe></resNFe>", servico.getImportRespostaSefazByEmpTipoNSU(1, 1, "000000000000009").XML);
                // The period window covers only the second row's dates.
                Assert.Single(servico.getImportRespostaSefazByPeriodoSefazTipo(new DateTime(2024, 3, 4), new DateTime(2024, 3, 31), 1));
                Assert.Equal("Distribuição DF-e", servico.getImportRespostaSefazTipoOrigemByTodos().Single().DESCRICAO);

                // Stores the NSU last consulted for company 1 and origin type 1, which the next
                // lookup returns.
                servico.insertImportRespostaSefazConsulta(1, 1, "000000000000010", new DateTime(2024, 3, 6));
                Assert.Equal("000000000000010", servico.getImportRespostaSefazConsultaByIdEmpIdTipoOrigem(1, 1).NSU);
            }
        }
    }
}
