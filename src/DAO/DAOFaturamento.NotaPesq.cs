/*
 * Builds the note search results. Private filters compose IQueryable conditions: they hide
 * cancelled statuses, keep sales types, and optionally keep one value of the franchise flag. Each
 * public method combines these with its own key before preencherNotaScriptPesq runs a single
 * query. The keys are id, client, number, emission period, seller, city, type code or
 * transportadora. The query returns raw related values plus the whole NOTA entity. The in-memory
 * copy into SC_NotaPesq then supplies defaults for nullable flags, converts ids and booleans, and
 * looks up the delivery step per row. The methods after the "pesquisa novo" marker reuse the same
 * filters and the same copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - SC PESQUISA

        /// <summary>
        /// Script da pesquisa de notas. A consulta traz os valores como estão no banco e a cópia para
        /// SC_NotaPesq faz as conversões que o registro pede: ids como texto, ISFRETEFOB e
        /// ISNOTAIMPRESSA como 1/0 (FRETECIFOUFOB 1 = FOB), DESCSTATUSENTREGA da tabela de etapas
        /// MOVTEMPOSCONFIRMA. DESCTIPOPRAZOENTREGA, IDTIPOPRAZO e DATAENTREGA não têm origem no modelo
        /// e ficam nulos.
        /// </summary>
        private List<SC_NotaPesq> preencherNotaScriptPesq(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            try
            {
                // Fields reached through TIPOMOVIMENTO and MOVTEMPOS are cast to nullable types,
                // so a note without the related row materializes null instead of failing.
                // Selecting NOTA itself loads the full entity. The copy below reads its remaining
                // columns from memory, without another projection.
                var lista = (from row in juntarNotaScript(listaNotaEntity, contexto)
                             select new
                             {
                                 NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
                                 IDFATURADUPLO = (int?)row.NOTA.TIPOMOVIMENTO.IDFATURADUPLO,
                                 CODTIPOMOV = row.NOTA.TIPOMOVIMENTO.CODTIPOMOV,
                                 ISDEVOLUCAO = row.NOTA.TIPOMOVIMENTO.ISDEVOLUCAO,
                                 ISGERAFATURA = (bool?)row.NOTA.TIPOMOVIMENTO.GERABOLETO,
                                 ISSEMPAPEL = (bool?)row.NOTA.TIPOMOVIMENTO.ISSEMPAPEL,
                                 ISNOTASERVICO = (bool?)row.NOTA.TIPOMOVIMENTO.ISNOTASERVICO,
                                 ISSERVICOENTREGA = (bool?)row.NOTA.TIPOMOVIMENTO.ISSERVICOENTREGA,
                                 NOMEFANTCLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                                 ISCLIENTEREPOSICAO = row.NOTA.CLIENTE.ISREPOSICAOESTOQUE,
                                 NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                                 NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                                 IDCIDADE = row.ENDERECOPRI.IDCIDADE,
                                 UF = row.ENDERECOPRI.UF,
                                 NOMEVENDEDOR = row.NOTA.VENDEDOR.NOME,
                                 NOMETRANSPORTADORA = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                                 IDMOVTEMPOS = (int?)row.MOVTEMPOS.IDTEMPOS,
                                 CONFIRMAENTREGA = row.MOVTEMPOS.CONFIRMAENTREGA,
                                 FORMAPG = row.MOVTEMPOS.FORMAPG,
                                 NUMCOLETA = row.MOVTEMPOS.NumColeta,
                                 RELCANCELADO = row.NOTA.STATUSMOV.RELCANCELADO,
                                 NOTA = row.NOTA
                             }).ToList();

                // This runs in memory. A null IDFATURADUPLO becomes 0, and null ISSEMPAPEL,
                // ISNOTASERVICO and ISSERVICOENTREGA become false, while ISGERAFATURA and
                // IDMOVTEMPOS keep their nulls. IDCLIENTE, IDTRA, IDCARRO, IDVEN and IDCONDPAG
                // become text, so IDTRA 15 gives "15" and null stays null. ISFRETEFOB true gives
                // FRETECIFOUFOB 1, false gives 0 and null gives null, and ISNOTAIMPRESSA maps to
                // ISIMPRESSA the same way. DESCSTATUSENTREGA costs one
                // getMovTemposConfirmaByConfirmaFormaPG call per row.
                return lista.Select(row => new SC_NotaPesq()
                {
                    //Dados de outras tabelas
                    NOMEEMPRESA = row.NOMEEMPRESA,
                    IDTIPOMOV = row.NOTA.IDTIPOMOV,
                    IDFATURADUPLO = row.IDFATURADUPLO.GetValueOrDefault(),
                    CODTIPOMOV = row.CODTIPOMOV,
                    ISDEVOLUCAO = row.ISDEVOLUCAO,
                    ISGERAFATURA = row.ISGERAFATURA,
                    ISSEMPAPEL = row.ISSEMPAPEL.GetValueOrDefault(),
                    ISNOTASERVICO = row.ISNOTASERVICO.GetValueOrDefault(),
                    ISSERVICOENTREGA = row.ISSERVICOENTREGA.GetValueOrDefault(),
                    NOMEFANTCLIENTE = row.NOMEFANTCLIENTE,
                    ISCLIENTEREPOSICAO = row.ISCLIENTEREPOSICAO,
                    NOMEBAIRRO = row.NOMEBAIRRO,
                    NOMECIDADE = row.NOMECIDADE,
                    IDCIDADE = row.IDCIDADE,
                    UF = row.UF,
                    NOMEVENDEDOR = row.NOMEVENDEDOR,
                    NOMETRANSPORTADORA = row.NOMETRANSPORTADORA,
                    IDMOVTEMPOS = row.IDMOVTEMPOS,
                    CONFIRMAENTREGA = row.CONFIRMAENTREGA,
                    FORMAPG = row.FORMAPG,
                    NUMCOLETA = row.NUMCOLETA,
                    DESCSTATUSENTREGA = getMovTemposConfirmaByConfirmaFormaPG(row.CONFIRMAENTREGA, row.FORMAPG)?.DESCRICAO,
                    RELCANCELADO = row.RELCANCELADO,

                    //Dados da tabela NOTA
                    IDEMP = row.NOTA.IDEMP,
                    IDNOTA = row.NOTA.IDNOTA,
                    IDCLIENTE = row.NOTA.IDCLIENTE?.ToString(),
                    SERIE = row.NOTA.SERIE,
                    NUMERONOTA = row.NOTA.NUMERONOTA,
                    CODFORMAFISCAL = row.NOTA.CODFORMAFISCAL,
                    CODSTATUSMOV = row.NOTA.CODSTATUSMOV,
                    DATACRIACAO = row.NOTA.DATACRIACAO,
                    DATAEMISSAO = row.NOTA.DATAEMISSAO,
                    DATASAIDA = row.NOTA.DATASAIDA,
                    DATAENTREGAREAL = row.NOTA.DATAENTREGAREAL,
                    DATAPREVENTREGA = row.NOTA.DATAPREVENTREGA,
                    DATACANCELAMENTOMOV = row.NOTA.DATACANCELAMENTO,
                    VALORBRUTO = row.NOTA.VALORBRUTO,
                    VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
                    VALORFINANCEIRO = row.NOTA.VALORFINANCEIRO,
                    VALORAFATURAR = row.NOTA.VALORAFATURAR,
                    PESOBRUTO = row.NOTA.PESOBRUTO,
                    PESOLIQUIDO = row.NOTA.PESOLIQUIDO,
                    ORDEMCOMPRA = row.NOTA.ORDEMCOMPRA,
                    PEDIDOFEITOPOR = row.NOTA.PEDIDOFEITOPOR,
                    INFOENTREGA = row.NOTA.INFOENTREGA,
                    CODUSUARIO = row.NOTA.CODUSUARIO,
                    CODPBH = row.NOTA.CODIGOPBH,
                    VOLUME = row.NOTA.VOLUME,
                    IDNAT = row.NOTA.IDNAT,
                    IDTRA = row.NOTA.IDTRA?.ToString(),
                    IDCARRO = row.NOTA.IDCARRO?.ToString(),
                    IDVEN = row.NOTA.IDVEN?.ToString(),
                    IDCONDPAG = row.NOTA.IDCONDPAG?.ToString(),
                    FRETECIFOUFOB = row.NOTA.ISFRETEFOB == null ? (short?)null : (short)(row.NOTA.ISFRETEFOB == true ? 1 : 0),
                    ISIMPRESSA = row.NOTA.ISNOTAIMPRESSA == null ? (short?)null : (short)(row.NOTA.ISNOTAIMPRESSA == true ? 1 : 0)
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas da pesquisa: esconde as canceladas (status com RELCANCELADO 2 ou mais).
        /// </summary>
        private IQueryable<NOTA> filtrarNotaPesqNaoCancelada(UNIPRODEntities contexto)
        {
            // RELCANCELADO values null, 0 and 1 pass, and 2 or more are hidden. The explicit null
            // test is needed because a null value never satisfies < 2 in SQL. Methods below that
            // test RELCANCELADO == 0 instead also drop status 1.
            return contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO == null || row.STATUSMOV.RELCANCELADO < 2);
        }

        /// <summary>
        /// Notas de venda (tipo de movimento que aparece no relatório de vendas); isVendaFranquia
        /// nulo não filtra a venda de franquia.
        /// </summary>
        private IQueryable<NOTA> filtrarNotaPesqVenda(IQueryable<NOTA> listaNota, bool? isVendaFranquia)
        {
            // The sales-type condition is applied first and the franchise condition follows, so
            // both end up in the same query.
            listaNota = listaNota.Where(row => row.TIPOMOVIMENTO.ISMOSTRARELVENDA == true);
            return filtrarNotaPesqVendaFranquia(listaNota, isVendaFranquia);
        }

        /// <summary>
        /// isVendaFranquia nulo não filtra; senão só os tipos de movimento com esse valor.
        /// </summary>
        private IQueryable<NOTA> filtrarNotaPesqVendaFranquia(IQueryable<NOTA> listaNota, bool? isVendaFranquia)
        {
            // Value is read only inside the branch that checked HasValue. True keeps franchise
            // types, false keeps the other types, and null returns the query unchanged.
            if (isVendaFranquia.HasValue)
            {
                listaNota = listaNota.Where(row => row.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia.Value);
            }
            return listaNota;
        }

        //....pesquisa
        public List<SC_NotaPesq> getNotaScriptPesqByIdNota(int idNota)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // No sales filter applies, so a note of any type is found by id as long as its
                // status is not hidden. getNotaScriptPesqNovoByIdNota builds the same query.
                return preencherNotaScriptPesq(filtrarNotaPesqNaoCancelada(contexto).Where(row => row.IDNOTA == idNota), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the sales of one client from any date among the non-hidden notes.
        /// getNotaScriptPesqNovoByVendaIdCliente builds the same query.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqByVendaIdCliente(int idCliente, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.IDCLIENTE == idCliente);
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Limites inclusivos, com a hora: um fim à meia-noite deixa o resto do dia de fora.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqByVendaPeriodoEmissao(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A note with a null DATAEMISSAO fails both comparisons in SQL and never appears.
                // getNotaScriptPesqNovoByVendaPeriodoEmissao builds the same query.
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim);
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// numeroNota is compared for plain equality; this code does no trimming or padding.
        /// getNotaScriptPesqNovoByVendaNumeroNota builds the same query.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqByVendaNumeroNota(string numeroNota, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.NUMERONOTA == numeroNota);
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Serviço de transporte (tipo ISSERVICOENTREGA) emitido no período, válido e sem duplicata
        /// gerada (ISDPGERADA não verdadeiro).
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqByServicoTransporteSemDP(DateTime dataInicioEmissao, DateTime dataFimEmissao)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Here RELCANCELADO must be exactly 0 rather than pass
                // filtrarNotaPesqNaoCancelada, so status 1 is excluded, although the general
                // search keeps it. No sales or franchise filter applies.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.DATAEMISSAO >= dataInicioEmissao && row.DATAEMISSAO <= dataFimEmissao
                                                                    && row.TIPOMOVIMENTO.ISSERVICOENTREGA == true
                                                                    && row.STATUSMOV.RELCANCELADO == 0
                                                                    && row.ISDPGERADA != true);
                return preencherNotaScriptPesq(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        //...pesquisa novo
        public List<SC_NotaPesq> getNotaScriptPesqNovoByIdNota(int idNota)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Same query as getNotaScriptPesqByIdNota.
                return preencherNotaScriptPesq(filtrarNotaPesqNaoCancelada(contexto).Where(row => row.IDNOTA == idNota), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As notas da lista, em qualquer status; lista vazia devolve lista vazia.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByListaIdNota(List<int> listaIdNota)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Contains becomes a membership test on IDNOTA, so an id repeated in the list does
                // not repeat its note. An id that matches no note is simply absent from the
                // result.
                return preencherNotaScriptPesq(contexto.NOTA.Where(row => listaIdNota.Contains(row.IDNOTA)), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same query as getNotaScriptPesqByVendaIdCliente.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByVendaIdCliente(int idCliente, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.IDCLIENTE == idCliente);
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same query as getNotaScriptPesqByVendaPeriodoEmissao. Both limits include the time.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByVendaPeriodoEmissao(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim);
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same query as getNotaScriptPesqByVendaNumeroNota.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByVendaNumeroNota(string numeroNota, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.NUMERONOTA == numeroNota);
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de devolução (tipo ISDEVOLUCAO) emitidas no período.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoDevolucao(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim
                                                                                          && row.TIPOMOVIMENTO.ISDEVOLUCAO == true);
                // Only the franchise filter follows, not filtrarNotaPesqVenda. So devolução types
                // are returned whether or not their type appears in the sales report.
                return preencherNotaScriptPesq(filtrarNotaPesqVendaFranquia(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns the sales of one seller emitted in the period, with both limits including the
        /// time. A note with a null IDVEN never equals idVen.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoIdVen(DateTime dataInicio, DateTime dataFim, int idVen, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim
                                                                                          && row.IDVEN == idVen);
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Vendas do período cujo cliente tem o endereço principal na cidade e UF dadas.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoCidadeUF(DateTime dataInicio, DateTime dataFim, string uf, int idCidade, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A client with several addresses matches if any one of them has IDENDTIPO 1 with
                // both the given uf and idCidade. The city and UF shown in each result come from
                // ENDERECOPRI in the projection, not from this match.
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim
                                                                                          && row.CLIENTE.ENDERECOes.Any(end => end.IDENDTIPO == 1 && end.UF == uf && end.IDCIDADE == idCidade));
                return preencherNotaScriptPesq(filtrarNotaPesqVenda(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Bonificações (tipo ISBONIFICACAO) emitidas no período.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoBonificacoes(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim
                                                                                          && row.TIPOMOVIMENTO.ISBONIFICACAO == true);
                // Only the franchise filter follows, so bonificações appear whether or not their
                // type is in the sales report.
                return preencherNotaScriptPesq(filtrarNotaPesqVendaFranquia(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Remessas emitidas no período: tipos de movimento que não são venda (fora do relatório de
        /// vendas), nem bonificação, devolução ou serviço.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoRemessa(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A remessa requires ISMOSTRARELVENDA false, so filtrarNotaPesqVenda, which keeps
                // only true, would leave nothing. That is why only the franchise filter is applied
                // to the result.
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim
                                                                                          && row.TIPOMOVIMENTO.ISMOSTRARELVENDA == false
                                                                                          && row.TIPOMOVIMENTO.ISBONIFICACAO == false
                                                                                          && row.TIPOMOVIMENTO.ISDEVOLUCAO != true
                                                                                          && row.TIPOMOVIMENTO.ISNOTASERVICO == false);
                return preencherNotaScriptPesq(filtrarNotaPesqVendaFranquia(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas de serviço (tipo ISNOTASERVICO) emitidas no período.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoServicos(DateTime dataInicio, DateTime dataFim, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim
                                                                                          && row.TIPOMOVIMENTO.ISNOTASERVICO == true);
                // Only the franchise filter follows. Service notes are selected by ISNOTASERVICO
                // alone, with no sales-type condition.
                return preencherNotaScriptPesq(filtrarNotaPesqVendaFranquia(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Matches the CODTIPOMOV code exactly within the period. Only the franchise filter
        /// follows, so any type code can be searched, whether it is a sale or not.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByPeriodoEmissaoCodTipoMov(DateTime dataInicio, DateTime dataFim, string codTipoMov, bool? isVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim
                                                                                          && row.TIPOMOVIMENTO.CODTIPOMOV == codTipoMov);
                return preencherNotaScriptPesq(filtrarNotaPesqVendaFranquia(listaNota, isVendaFranquia), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas válidas de tipo de movimento sem papel (ISSEMPAPEL) ainda não impressas.
        /// </summary>
        public List<SC_NotaPesq> getNotaScriptPesqNovoByImprimirSemPapel()
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // No period applies: every valid sem-papel note that is not yet printed is listed,
                // and it drops out once ISNOTAIMPRESSA is true. RELCANCELADO must be exactly 0,
                // which is stricter than filtrarNotaPesqNaoCancelada.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.TIPOMOVIMENTO.ISSEMPAPEL == true
                                                                    && row.STATUSMOV.RELCANCELADO == 0
                                                                    && row.ISNOTAIMPRESSA != true);
                return preencherNotaScriptPesq(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas da transportadora com saída no período (limites inclusivos, com a hora).
        /// </summary>
        public List<SC_NotaPesq> GetNotaScriptPesqNovoByTransportadora(DateTime dataInicio, DateTime dataFim, int idTra)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The period is on DATASAIDA, not on emission. No sales or franchise filter
                // applies, so every non-hidden note type carried by idTra appears.
                IQueryable<NOTA> listaNota = filtrarNotaPesqNaoCancelada(contexto).Where(row => row.DATASAIDA >= dataInicio && row.DATASAIDA <= dataFim
                                                                                          && row.IDTRA == idTra);
                return preencherNotaScriptPesq(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
