/*
 * Loads duplicatas as SC_Duplicata rows for a range of lookups; each public method builds a filter
 * over contexto.DUPLICATA and hands it to preencherDuplicataScript. The helper first runs one SQL
 * query that left-joins the caixa and reads company, client, status, financial nature, bank and
 * the interaction count. It then enriches the materialised rows in memory with the client's main
 * address and the boleto text. All public methods except the Background one use the shared context
 * ConexaoEntity.uNIPRODEntities; that one opens and disposes its own. Exceptions pass through
 * Excecao.lancarExcecao, and the exception it returns is rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata - Query Script

        /// <summary>
        /// Monta SC_Duplicata com a empresa, o cliente e o seu endereço principal (IDENDTIPO 1), o
        /// status, a natureza financeira, o caixa e o banco do caixa, e o número de interações. A
        /// consulta e o contexto do caixa têm de ser o mesmo. O endereço é lido à parte (o provedor
        /// SQLite não traduz FirstOrDefault dentro da projeção, que vira APPLY). TEXTOPADRAOBOLETO
        /// segue a regra de preencheDuplicataRel: tipo 2 tem texto fixo, os demais o texto dos
        /// parâmetros da empresa.
        /// </summary>
        private List<SC_Duplicata> preencherDuplicataScript(UNIPRODEntities contexto, IQueryable<DUPLICATA> listaDuplicataEntity)
        {
            // Left join on IDCAIXA, cast to int? to match the nullable foreign key, so a duplicata
            // without a caixa, or whose caixa row is missing, still gives one row with the caixa
            // and bank fields null. The join reads contexto.CAIXA, so listaDuplicataEntity must be
            // built from the same context; Entity Framework refuses a query mixing two contexts.
            List<SC_Duplicata> lista = (from row in listaDuplicataEntity
                                        join cx in contexto.CAIXA on row.IDCAIXA equals (int?)cx.IDCAIXA into caixas
                                        from cx in caixas.DefaultIfEmpty()
                                        select new SC_Duplicata
                                        {
                                            // Counting DUPINTERACAO becomes a subquery in the same
                                            // statement and gives 0 for a duplicata without
                                            // interactions. Further down, the cast to bool? with
                                            // ?? false makes ISPODEBAIXAR false when the status is
                                            // missing, instead of null.
                                            NUMINTERACOES = row.DUPINTERACAO.Count(),
                                            NOMEEMPRESA = row.EMPRESA.NOME,
                                            NOMEBANCO = cx.BANCO.NOMEBANCO,
                                            CODIGOBANCO = cx.BANCO.CODIGOBANCO,
                                            DIGITO = cx.BANCO.DIGITO,
                                            AGENCIA = cx.BANCO.AGENCIA,
                                            CONVENIO = cx.BANCO.CONVENIO,
                                            CONTACORRENTE = cx.BANCO.CONTACORRENTE,
                                            DACCONTACORRENTE = cx.BANCO.DACCONTACORRENTE,
                                            DESCCAIXA = cx.DESCRICAO,
                                            IDBANCO = cx.IDBANCO,
                                            CODNATFIN = row.NATUREZAFINANCEIRA.CODIGO,
                                            DESCNATUREZAFIN = row.NATUREZAFINANCEIRA.DESCRICAO,
                                            DESCAUXNATUREZAFIN = row.NATUREZAFINANCEIRA.DESCRICAOAUX,
                                            DESCSTATUSDUP = row.DUPSTATUS.DESCRICAO,
                                            RELCANCELADO = row.DUPSTATUS.RELCANCELADO,
                                            ISPODEBAIXAR = ((bool?)row.DUPSTATUS.ISPODEBAIXAR) ?? false,
                                            NOME = row.CLIENTE.NOME,
                                            NOMEFANTASIA = row.CLIENTE.NOMEFANTASIA,
                                            CNPJCPF = row.CLIENTE.CNPJCPF,
                                            MOTIVOBLOQUEIO = row.CLIENTE.MOTIVOBLOQUEIO,
                                            IDEMP = row.IDEMP,
                                            IDDUP = row.IDDUP,
                                            NUMERO = row.NUMERO,
                                            BARRASNUMERO = row.BARRASNUMERO,
                                            BARRASCODIGO = row.BARRASCODIGO,
                                            BARRASDIGITAVEL = row.BARRASDIGITAVEL,
                                            CNABNUMERO = row.CNABNUMERO,
                                            ISRECEBIMENTO = row.ISRECEBIMENTO,
                                            IDSTATUSDUP = row.IDSTATUSDUP,
                                            IDORC = row.IDORC,
                                            IDPED = row.IDPED,
                                            IDNOTA = row.IDNOTA,
                                            TEXTOIMPRESSO = row.TEXTOIMPRESSO,
                                            DATACRIACAO = row.DATACRIACAO,
                                            DATAVENCIMENTO = row.DATAVENCIMENTO,
                                            DATAEMISSAO = row.DATAEMISSAO,
                                            DATABAIXA = row.DATABAIXA,
                                            DATAPREVBAIXA = row.DATAPREVBAIXA,
                                            DATACANCEL = row.DATACANCEL,
                                            VALORBRUTO = row.VALORBRUTO,
                                            VALORLIQUIDO = row.VALORLIQUIDO,
                                            VALORBAIXA = row.VALORBAIXA,
                                            VALORJUROS = row.VALORJUROS,
                                            VALORDESCONTO = row.VALORDESCONTO,
                                            VALORDESPESASACESSORIAS = row.VALORDESPESASACESSORIAS,
                                            VALORMULTA = row.VALORMULTA,
                                            VALORADIANTAMENTO = row.VALORADIANTAMENTO,
                                            VALORDEVOLUCAO = row.VALORDEVOLUCAO,
                                            VALORCREDITO = row.VALORCREDITO,
                                            PERCJUROSDIA = row.PERCJUROSDIA,
                                            IDCLIENTE = row.IDCLIENTE,
                                            IDCAIXA = row.IDCAIXA,
                                            IDTIPODUP = row.IDTIPODUP,
                                            IDDUPADIANTAMENTO = row.IDDUPADIANTAMENTO,
                                            IDNATFIN = row.IDNATFIN,
                                            IDTIPOREC = row.IDTIPOREC,
                                            ISIMPRESSO = row.ISIMPRESSO,
                                            STATUSEXTRATO = row.STATUSEXTRATO,
                                            INFORMACAOADD = row.INFORMACAOADD,
                                            CNABSTATUS = row.CNABSTATUS,
                                            USUARIOALTERACAO = row.USUARIOALTERACAO,
                                            USUARIOCRIACAO = row.USUARIOCRIACAO,
                                            DATAALTERACAO = row.DATAALTERACAO,
                                            CNPJ = row.CNPJ,
                                            ISCARTACOBRANCA = row.ISCARTACOBRANCA,
                                            IDSTATUSCOBRANCA = row.IDSTATUSCOBRANCA
                                        }).ToList();

            // With no rows, the address and parameter queries are skipped.
            if (lista.Count > 0)
            {
                // Distinct non-null client ids let one query load the addresses for all rows;
                // duplicatas without a client get no address.
                List<int> listaIdCliente = lista.Where(dup => dup.IDCLIENTE != null).Select(dup => dup.IDCLIENTE.Value).Distinct().ToList();
                // Only main addresses (type 1) are loaded, ordered by IDENDERECO so that the
                // lowest id wins below when a client has several.
                var enderecos = contexto.ENDERECOes.Where(end => end.IDENDTIPO == 1 && listaIdCliente.Contains(end.IDCLIENTE.Value))
                                        .OrderBy(end => end.IDENDERECO)
                                        .Select(end => new { end.IDCLIENTE, NOMEBAIRRO = end.BAIRRO.NOME, NOMECIDADE = end.CIDADE.NOME, end.UF, end.CEP, end.RUA, end.NUMERO }).ToList();
                // Loads the boleto text of every ZZGPARAMS row that has an empresa, not only the
                // empresas in the list. Doing this once lets the loop run without further database
                // calls.
                var textoPorEmpresa = contexto.ZZGPARAMS.Where(par => par.IDEMP != null)
                                              .Select(par => new { par.IDEMP, par.textoPadraoBoleto }).ToList();
                // Pure in-memory pass: every lookup below scans the lists loaded above.
                foreach (SC_Duplicata dup in lista)
                {
                    // Client ids are compared as int? values; with no match, the address fields of
                    // the row stay unset.
                    var endPri = enderecos.FirstOrDefault(end => end.IDCLIENTE == dup.IDCLIENTE);
                    if (endPri != null)
                    {
                        dup.NOMEBAIRRO = endPri.NOMEBAIRRO;
                        dup.NOMECIDADE = endPri.NOMECIDADE;
                        dup.UF = endPri.UF;
                        dup.CEP = endPri.CEP;
                        dup.RUA = endPri.RUA;
                        dup.NUMEROENDERECO = endPri.NUMERO;
                    }

                    // Type 2 always gets the fixed text; any other type takes the text of the
                    // first loaded parameter row of the same empresa, or null when that empresa
                    // has none. For example, a type 2 duplicata of empresa 3 gets the fixed text
                    // even if empresa 3 has its own, while a type 1 duplicata of empresa 3 gets
                    // empresa 3's text.
                    if (dup.IDTIPODUP == 2)
                        dup.TEXTOPADRAOBOLETO = "NÃO RECEBER APÓS O VENCIMENTO";
                    else
                        dup.TEXTOPADRAOBOLETO = textoPorEmpresa.Where(par => par.IDEMP == dup.IDEMP).Select(par => par.textoPadraoBoleto).FirstOrDefault();
                }
            }
            // The list is fully materialised, so it stays usable after the context is disposed.
            return lista;
        }

        /// <summary>
        /// Every duplicata of the client, receivable or payable, in any status.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdCliente(int idCliente)
        {
            try
            {
                // Shared context instance, not disposed here; the helper runs its queries on it
                // one after another.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDCLIENTE == idCliente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Pelo CNPJ/CPF do cliente ou pelo CNPJ gravado na própria duplicata (duplicata avulsa).
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByCnpjCpf(string cnpjCpf)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both tests are combined with OR in one WHERE clause, so a duplicata whose client
                // and own CNPJ both match still appears once.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.CLIENTE.CNPJCPF == cnpjCpf || row.CNPJ == cnpjCpf));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nulo quando a duplicata não existe.
        /// </summary>
        public SC_Duplicata getDuplicataScriptByIdDup(int idDup)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The whole helper runs, address and parameter loading included, before
                // FirstOrDefault takes the row; a missing id gives an empty list and so null.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDDUP == idDup)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByListIdDup(List<int> listaIdDup)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Contains over the list becomes an IN over the ids. An empty list matches nothing
                // and gives an empty result, and repeated ids still return each duplicata once.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => listaIdDup.Contains(row.IDDUP)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByIdNota(int idNota)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // All duplicatas of the nota, in any status and direction.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDNOTA == idNota));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Same as the per-nota lookup, keyed on IDCTRCEMITIDO.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDCTRCEMITIDO == idCTRCEmitido));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByNumero(string numero)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Exact match on NUMERO across all empresas, so the list may hold duplicatas of
                // different companies; getDuplicataScriptByNumeroIdEmp adds the empresa condition.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.NUMERO == numero));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByValorBruto(decimal valorBruto)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Exact decimal equality on VALORBRUTO, so a value differing by one cent does not
                // match.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.VALORBRUTO == valorBruto));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas dos clientes do vendedor (CLIENTE.IDVEN).
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdVen(int idVen)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Goes through the CLIENTE navigation, so the vendor is the one on the client
                // record, and duplicatas without a client are left out.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.CLIENTE.IDVEN == idVen));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByPeriodoEmissao(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both limits are inclusive and compared as full DateTime values, so with dataFim
                // at midnight of a day, emissions later that day are excluded.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByNumeroIdEmp(string numero, int idEmp)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.NUMERO == numero && row.IDEMP == idEmp));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByRecebStatusDupCliente(bool isRecebimento, int idStatusDup, int idCliente)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // All three conditions must hold; the status is matched by id only.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.ISRECEBIMENTO == isRecebimento && row.IDSTATUSDUP == idStatusDup && row.IDCLIENTE == idCliente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByRecebStatusDup(bool isRecebimento, int idStatusDup)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Same as above without the client condition, across all clients.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.ISRECEBIMENTO == isRecebimento && row.IDSTATUSDUP == idStatusDup));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByRecebStatusDupVencNatFin(bool isRecebimento, int idStatusDup, DateTime dataVencInicio, DateTime dataVencFim, int idNatFin)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The due-date range is inclusive at both ends and combined with a single natureza
                // financeira.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.ISRECEBIMENTO == isRecebimento && row.IDSTATUSDUP == idStatusDup &&
                                                                                  row.DATAVENCIMENTO >= dataVencInicio && row.DATAVENCIMENTO <= dataVencFim && row.IDNATFIN == idNatFin));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByPeriodoCriacaoRecebimento(DateTime dataCriacaoInicio, DateTime dataCriacaoFim, bool isRecebimento)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Filters on DATACRIACAO rather than DATAEMISSAO, with both limits inclusive.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.DATACRIACAO >= dataCriacaoInicio && row.DATACRIACAO <= dataCriacaoFim && row.ISRECEBIMENTO == isRecebimento));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas a pagar em aberto (status que permite baixa) que vencem a partir de
        /// dataVencimentoInicio.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByAPagarSintetico(DateTime dataVencimentoInicio)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Only a lower bound on DATAVENCIMENTO, so every later due date is included;
                // ISRECEBIMENTO false selects payables.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.ISRECEBIMENTO == false && row.DUPSTATUS.ISPODEBAIXAR && row.DATAVENCIMENTO >= dataVencimentoInicio));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Orçamento de caixa: duplicatas (a receber e a pagar) do status dado que vencem no período.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByOrcamentoCaixa(int idStatusDup, DateTime dataVencInicio, DateTime dataVencFim)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // No ISRECEBIMENTO test, so receivables and payables come together; each row's
                // ISRECEBIMENTO tells them apart.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDSTATUSDUP == idStatusDup && row.DATAVENCIMENTO >= dataVencInicio && row.DATAVENCIMENTO <= dataVencFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByOrcamentoCaixaIdNatFin(int idStatusDup, DateTime dataVencInicio, DateTime dataVencFim, int idNatFin)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Same as the previous lookup, narrowed to one natureza financeira.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDSTATUSDUP == idStatusDup && row.DATAVENCIMENTO >= dataVencInicio && row.DATAVENCIMENTO <= dataVencFim && row.IDNATFIN == idNatFin));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByPeriodoEmissaoTipoDup(DateTime dataEmissaoInicio, DateTime dataEmissaoFim, int idTipoDup)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Inclusive emission period, filtered by duplicata type.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.DATAEMISSAO >= dataEmissaoInicio && row.DATAEMISSAO <= dataEmissaoFim && row.IDTIPODUP == idTipoDup));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Duplicata> getDuplicataScriptByStatusTipoDup(int idStatusDup, int idTipoDup)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // No date limit: every duplicata of that status and type.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDSTATUSDUP == idStatusDup && row.IDTIPODUP == idTipoDup));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas com algum acerto (DUPACERTO) lançado no extrato.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdExtrato(int idExtrato)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Any keeps each duplicata once even when several of its settlements are in the
                // extrato; the settlements themselves are not returned.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.DUPACERTO.Any(acerto => acerto.IDEXTRATO == idExtrato)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Boletos a imprimir: duplicatas a receber da empresa ainda não impressas, em aberto
        /// (status que permite baixa) e cujo tipo de recebimento gera boleto (GERABOLETO = 1).
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByBoletosAImprimir(int idEmp)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Under Entity Framework's default C#-style null comparison, != true also lets
                // through rows whose ISIMPRESSO is null, which == false would not. The boleto test
                // is a correlated subquery on TIPORECEBIMENTO matched by IDTIPOREC.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDEMP == idEmp && row.ISRECEBIMENTO == true && row.ISIMPRESSO != true && row.DUPSTATUS.ISPODEBAIXAR &&
                                                                                  contexto.TIPORECEBIMENTO.Any(tipo => tipo.IDTIPOREC == row.IDTIPOREC && tipo.GERABOLETO == 1)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// A resolver no banco: duplicatas enviadas ao banco (CNABSTATUS 1) cujo status já não
        /// permite baixa (baixadas por outro meio ou canceladas), e que o banco ainda cobra.
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByResolverNoBanco()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // No parameters: CNABSTATUS 1 combined with a status that does not allow
                // settlement.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.CNABSTATUS == 1 && !row.DUPSTATUS.ISPODEBAIXAR));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas baixadas no período que têm CTRC relacionado (LISTACTRCRELAC).
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByBaixadoCTRCRelacionado(DateTime dataBaixaInicio, DateTime dataBaixaFim)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Any on LISTACTRCRELAC keeps duplicatas with at least one related CTRC, each
                // once; both DATABAIXA limits are inclusive.
                return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.DATABAIXA >= dataBaixaInicio && row.DATABAIXA <= dataBaixaFim && row.LISTACTRCRELAC.Any()));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Como getDuplicataScriptByIdCliente, num contexto próprio (para uso em segundo plano).
        /// </summary>
        public List<SC_Duplicata> getDuplicataScriptByIdClienteBackground(int idCliente)
        {
            try
            {
                // Opens a new context per call instead of sharing the instance held by
                // ConexaoEntity, and disposes it when the using block ends. The helper's ToList
                // completes before disposal, so the returned rows do not depend on it.
                using (UNIPRODEntities contexto = ConexaoEntity.criarInstanciaUNIPRODEntities())
                {
                    return preencherDuplicataScript(contexto, contexto.DUPLICATA.Where(row => row.IDCLIENTE == idCliente));
                }
            }
            catch (Exception ex)
            {
                // Because the using block sits inside the try, errors while creating or disposing
                // the context are wrapped the same way.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
