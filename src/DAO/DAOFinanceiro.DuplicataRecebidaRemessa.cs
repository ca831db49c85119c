/*
 * Builds flat report rows from duplicatas for two uses: received or paid duplicatas with one row
 * per settlement, and the lines of a bank remittance file with the client's billing and main
 * addresses. The two public "Receb" methods differ only in where the date period applies. One
 * applies it to the duplicata's DATABAIXA; the other passes it to the private helper, which
 * applies it to the date of the extrato each settlement was posted in. Every public method reads
 * through the shared context ConexaoEntity.uNIPRODEntities, materialises its rows with ToList, and
 * passes any exception through Excecao.lancarExcecao before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Recebida - Query Script

        /// <summary>
        /// Uma linha por acerto (DUPACERTO) de cada duplicata da consulta; a duplicata sem acerto
        /// sai numa linha só, com os campos do acerto nulos e VALORRECEBIDO igual ao VALORBAIXA.
        /// Com mostrarVendaFranquia falso ficam de fora as duplicatas cujo pedido é de venda de
        /// franquia (TIPOMOVIMENTO.ISVENDAFRANQUIA).
        /// </summary>
        private List<SC_DuplicataRecebida> preencherDuplicataRecebidaScript(UNIPRODEntities contexto, IQueryable<DUPLICATA> listaDuplicataEntity, bool mostrarVendaFranquia, DateTime? dataInicioExtrato, DateTime? dataFimExtrato)
        {
            // The filter is added to the query before it runs, so it becomes a correlated subquery
            // in the same SQL statement rather than a second round trip.
            if (!mostrarVendaFranquia)
            {
                listaDuplicataEntity = listaDuplicataEntity.Where(row => !contexto.PEDIDOes.Any(ped => ped.IDPED == row.IDPED && ped.TIPOMOVIMENTO.ISVENDAFRANQUIA == true));
            }

            // Left outer join: a duplicata with three settlements gives three rows, and one with
            // none gives a single row whose ACERTO is null.
            var consulta = from row in listaDuplicataEntity
                           from acerto in row.DUPACERTO.DefaultIfEmpty()
                           select new { DUP = row, ACERTO = acerto };

            // Pelo período do extrato só entram os acertos lançados num extrato desse período.
            if (dataInicioExtrato != null)
            {
                // Rows without a settlement, or whose settlement has no extrato, carry a null date
                // here and drop out in SQL, so with a period a duplicata with no settlement never
                // appears. Only the start date is tested, so callers pass both limits together.
                consulta = consulta.Where(row => row.ACERTO.EXTRATO.DATA >= dataInicioExtrato && row.ACERTO.EXTRATO.DATA <= dataFimExtrato);
            }

            // The first Select runs in SQL, where reading ACERTO members on a missing settlement
            // yields nulls. ToList then brings the rows into memory, and the second Select copies
            // them into SC_DuplicataRecebida, choosing VALORRECEBIDO from TEMACERTO. A duplicata
            // with VALORBAIXA 100 and settlements of 60 and 40 gives rows of 60 and 40; without
            // settlements it gives one row of 100. Moving the ACERTO reads after ToList would
            // throw on the null settlement.
            return consulta.Select(row => new
                            {
                                row.DUP,
                                TEMACERTO = row.ACERTO != null,
                                ISPENDENCIA = row.ACERTO.ISPENDENCIA,
                                IDACERTOTIPO = row.ACERTO.IDACERTOTIPO,
                                IDCAIXAACERTO = row.ACERTO.IDCAIXA,
                                DESCACERTOTIPO = row.ACERTO.DUPACERTOTIPO.DESCRICAO,
                                VALORACERTO = row.ACERTO.VALOR,
                                NOMEEMPRESA = row.DUP.EMPRESA.NOME,
                                NOMEFANTASIACLIENTE = row.DUP.CLIENTE.NOMEFANTASIA,
                                CNPJCPF = row.DUP.CLIENTE.CNPJCPF,
                                MOTIVOBLOQUEIO = row.DUP.CLIENTE.MOTIVOBLOQUEIO
                            }).ToList().Select(row => new SC_DuplicataRecebida
                            {
                                ISPENDENCIA = row.ISPENDENCIA,
                                IDACERTOTIPO = row.IDACERTOTIPO,
                                IDCAIXAACERTO = row.IDCAIXAACERTO,
                                DESCACERTOTIPO = row.DESCACERTOTIPO,
                                VALORRECEBIDO = row.TEMACERTO ? row.VALORACERTO : row.DUP.VALORBAIXA,
                                NOMEEMPRESA = row.NOMEEMPRESA,
                                NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                                CNPJCPF = row.CNPJCPF,
                                MOTIVOBLOQUEIO = row.MOTIVOBLOQUEIO,
                                IDEMP = row.DUP.IDEMP,
                                IDDUP = row.DUP.IDDUP,
                                NUMERO = row.DUP.NUMERO,
                                BARRASNUMERO = row.DUP.BARRASNUMERO,
                                BARRASCODIGO = row.DUP.BARRASCODIGO,
                                BARRASDIGITAVEL = row.DUP.BARRASDIGITAVEL,
                                CNABNUMERO = row.DUP.CNABNUMERO,
                                ISRECEBIMENTO = row.DUP.ISRECEBIMENTO,
                                IDSTATUSDUP = row.DUP.IDSTATUSDUP,
                                IDORC = row.DUP.IDORC,
                                IDPED = row.DUP.IDPED,
                                IDNOTA = row.DUP.IDNOTA,
                                TEXTOIMPRESSO = row.DUP.TEXTOIMPRESSO,
                                DATACRIACAO = row.DUP.DATACRIACAO,
                                DATAVENCIMENTO = row.DUP.DATAVENCIMENTO,
                                DATAEMISSAO = row.DUP.DATAEMISSAO,
                                DATABAIXA = row.DUP.DATABAIXA,
                                DATAPREVBAIXA = row.DUP.DATAPREVBAIXA,
                                DATACANCEL = row.DUP.DATACANCEL,
                                VALORBRUTO = row.DUP.VALORBRUTO,
                                VALORLIQUIDO = row.DUP.VALORLIQUIDO,
                                VALORBAIXA = row.DUP.VALORBAIXA,
                                VALORJUROS = row.DUP.VALORJUROS,
                                VALORDESCONTO = row.DUP.VALORDESCONTO,
                                VALORDESPESASACESSORIAS = row.DUP.VALORDESPESASACESSORIAS,
                                VALORMULTA = row.DUP.VALORMULTA,
                                VALORADIANTAMENTO = row.DUP.VALORADIANTAMENTO,
                                VALORDEVOLUCAO = row.DUP.VALORDEVOLUCAO,
                                PERCJUROSDIA = row.DUP.PERCJUROSDIA,
                                IDCLIENTE = row.DUP.IDCLIENTE,
                                IDCAIXA = row.DUP.IDCAIXA,
                                IDTIPODUP = row.DUP.IDTIPODUP,
                                IDDUPADIANTAMENTO = row.DUP.IDDUPADIANTAMENTO,
                                IDNATFIN = row.DUP.IDNATFIN,
                                IDTIPOREC = row.DUP.IDTIPOREC,
                                ISIMPRESSO = row.DUP.ISIMPRESSO,
                                STATUSEXTRATO = row.DUP.STATUSEXTRATO,
                                INFORMACAOADD = row.DUP.INFORMACAOADD,
                                CNABSTATUS = row.DUP.CNABSTATUS,
                                USUARIOALTERACAO = row.DUP.USUARIOALTERACAO,
                                USUARIOCRIACAO = row.DUP.USUARIOCRIACAO,
                                DATAALTERACAO = row.DUP.DATAALTERACAO,
                                CNPJ = row.DUP.CNPJ,
                                ISCARTACOBRANCA = row.DUP.ISCARTACOBRANCA,
                                IDSTATUSCOBRANCA = row.DUP.IDSTATUSCOBRANCA
                            }).ToList();
        }

        /// <summary>
        /// Duplicatas baixadas no período (limites inclusivos), a receber ou a pagar.
        /// </summary>
        public List<SC_DuplicataRecebida> getDuplicataRecebidaScriptByPeriodoBaixaReceb(DateTime dataInicioBaixa, DateTime dataFimBaixa, bool isRecebimento, bool mostrarVendaFranquia)
        {
            try
            {
                // Shared context, not disposed here; the helper also queries PEDIDOes through this
                // same instance.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The DATABAIXA and ISRECEBIMENTO filter is applied before the helper, and the
                // null extrato dates switch off its extrato filter. Every settlement of each
                // selected duplicata is therefore listed, whatever its extrato date.
                return preencherDuplicataRecebidaScript(contexto,
                    contexto.DUPLICATA.Where(row => row.DATABAIXA >= dataInicioBaixa && row.DATABAIXA <= dataFimBaixa && row.ISRECEBIMENTO == isRecebimento),
                    mostrarVendaFranquia, null, null);
            }
            catch (Exception ex)
            {
                // The caller sees whatever Excecao.lancarExcecao returns for the caught exception;
                // the same wrapping closes every public method here.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Acertos lançados em extratos com data no período (limites inclusivos), com a sua
        /// duplicata, a receber ou a pagar.
        /// </summary>
        public List<SC_DuplicataRecebida> getDuplicataRecebidaScriptByPeriodoExtratoReceb(DateTime dataInicioExtrato, DateTime dataFimExtrato, bool isRecebimento, bool mostrarVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // There is no date filter on the duplicata itself. The period reaches the helper
                // as extrato limits, which keep only settlement rows posted in an extrato dated
                // inside it, so a duplicata settled in two extratos can show one row or two.
                return preencherDuplicataRecebidaScript(contexto,
                    contexto.DUPLICATA.Where(row => row.ISRECEBIMENTO == isRecebimento),
                    mostrarVendaFranquia, dataInicioExtrato, dataFimExtrato);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Duplicata Remessa - Query Script

        /// <summary>
        /// Linhas do arquivo de remessa: duplicatas da empresa e do caixa emitidas no período
        /// (limites inclusivos) com o CNABSTATUS pedido, com o cliente, o endereço de cobrança
        /// (IDENDTIPO 2) e o principal (IDENDTIPO 1). Os endereços são lidos à parte (o provedor
        /// SQLite não traduz FirstOrDefault dentro da projeção).
        /// </summary>
        public List<SC_DuplicataRemessa> getDuplicataScriptRemessaByArquivo(int idEmp, DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idCaixa, int cnabStatus)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // One SQL query, with the client fields read through the CLIENTE navigation. Both
                // emission limits are inclusive and compared as full DateTime values. The address
                // fields are left unset here and filled below.
                List<SC_DuplicataRemessa> lista = contexto.DUPLICATA
                    .Where(row => row.IDEMP == idEmp && row.DATAEMISSAO >= dataEmissaoInicio && row.DATAEMISSAO <= dataEmissaoFim &&
                                  row.IDCAIXA == idCaixa && row.CNABSTATUS == cnabStatus)
                    .Select(row => new SC_DuplicataRemessa
                    {
                        IDDUP = row.IDDUP,
                        IDEMP = row.IDEMP,
                        IDCAIXA = row.IDCAIXA,
                        IDCLIENTE = row.IDCLIENTE,
                        IDNOTA = row.IDNOTA,
                        NUMERO = row.NUMERO,
                        CNABNUMERO = row.CNABNUMERO,
                        CNABNUMEROCORRESPONDENTE = row.CNABNUMEROCORRESPONDENTE,
                        DATAEMISSAO = row.DATAEMISSAO,
                        DATAVENCIMENTO = row.DATAVENCIMENTO,
                        VALORLIQUIDO = row.VALORLIQUIDO,
                        PERCJUROSDIA = row.PERCJUROSDIA,
                        NOME = row.CLIENTE.NOME,
                        CNPJCPF = row.CLIENTE.CNPJCPF,
                        PESSOAFISOUJUR = row.CLIENTE.PESSOAFISOUJUR
                    }).ToList();

                // With no duplicatas the address query is skipped and the empty list is returned
                // as is.
                if (lista.Count > 0)
                {
                    // Client ids are collected once, without nulls or repeats, so all addresses
                    // come in a single query whatever the number of duplicatas.
                    List<int> listaIdCliente = lista.Where(dup => dup.IDCLIENTE != null).Select(dup => dup.IDCLIENTE.Value).Distinct().ToList();
                    // Ordering by IDENDERECO makes the FirstOrDefault calls below pick the address
                    // with the lowest id when a client has several of one type. City and district
                    // names are read in SQL through the navigations.
                    var enderecos = contexto.ENDERECOes.Where(end => (end.IDENDTIPO == 1 || end.IDENDTIPO == 2) && listaIdCliente.Contains(end.IDCLIENTE.Value))
                                            .OrderBy(end => end.IDENDERECO)
                                            .Select(end => new { end.IDCLIENTE, end.IDENDTIPO, end.RUA, end.NUMERO, end.COMPLEMENTO, NOMECIDADE = end.CIDADE.NOME, NOMEBAIRRO = end.BAIRRO.NOME, end.CEP, end.UF }).ToList();
                    foreach (SC_DuplicataRemessa dup in lista)
                    {
                        // The billing address (type 2) fills only street, number, complement and
                        // city; when none is found those fields keep their initial values.
                        var endCob = enderecos.FirstOrDefault(end => end.IDCLIENTE == dup.IDCLIENTE && end.IDENDTIPO == 2);
                        if (endCob != null)
                        {
                            dup.RUACOB = endCob.RUA;
                            dup.NUMEROCOB = endCob.NUMERO;
                            dup.COMPLEMENTOCOB = endCob.COMPLEMENTO;
                            dup.CIDADECOB = endCob.NOMECIDADE;
                        }
                        // The main address (type 1) also fills district, CEP and UF, so a client
                        // with only a main address still gets a complete principal block.
                        var endPri = enderecos.FirstOrDefault(end => end.IDCLIENTE == dup.IDCLIENTE && end.IDENDTIPO == 1);
                        if (endPri != null)
                        {
                            dup.RUAPRI = endPri.RUA;
                            dup.NUMEROPRI = endPri.NUMERO;
                            dup.COMPLEMENTOPRI = endPri.COMPLEMENTO;
                            dup.CIDADEPRI = endPri.NOMECIDADE;
                            dup.BAIRROPRI = endPri.NOMEBAIRRO;
                            dup.CEPPRI = endPri.CEP;
                            dup.UFPRI = endPri.UF;
                        }
                    }
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
