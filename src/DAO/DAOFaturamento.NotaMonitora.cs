/*
 * Builds the delivery-monitoring and delivered-notes lists from NOTA rows. Each public method
 * chooses notes with an IQueryable filter and passes it, with the context, to a preencher method.
 * That method joins the notes through juntarNotaScript, runs one query with ToList and copies the
 * rows into result objects. The filters only compose the query, so nothing reaches the database
 * until the preencher method materializes it. After the query, the monitoring copy converts the
 * transportadora number in memory, and the delivered-notes method looks up each row's step in
 * MOVTEMPOSCONFIRMA.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region NOTA - SCRIPT MONITORA

        /// <summary>
        /// Script do monitoramento das entregas: endereço de entrega, transportadora, carro, número
        /// de interações da nota e o menor vencimento das suas duplicatas não canceladas. O número
        /// da transportadora é texto no registro: a cópia converte depois da consulta.
        /// </summary>
        private List<SC_NotaMonitora> preencherNotaScriptMonitora(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            // Any exception is handed to Excecao.lancarExcecao and whatever it returns is thrown.
            // The public callers below catch again, so an error raised here goes through
            // lancarExcecao a second time on its way out.
            try
            {
                // Everything in this projection is part of the LINQ query, including the two
                // per-note aggregates, so the database computes it. The anonymous type holds the
                // raw values so that the ToString conversion stays out of the SQL.
                var lista = (from row in juntarNotaScript(listaNotaEntity, contexto)
                             select new
                             {
                                 // A note with no NOTAINTERACAO rows gets 0. MINVENCIMENTODP
                                 // ignores duplicatas whose DATACANCEL is set: with duplicatas due
                                 // in 10 and 20 days and a cancelled one due in 5, the result is
                                 // the one due in 10 days.
                                 COUNTINTERACAO = contexto.NOTAINTERACAO.Count(interacao => interacao.IDNOTA == row.NOTA.IDNOTA),
                                 MINVENCIMENTODP = contexto.DUPLICATA.Where(dup => dup.IDNOTA == row.NOTA.IDNOTA && dup.DATACANCEL == null).Min(dup => dup.DATAVENCIMENTO),
                                 NOMEEMPRESA = row.NOTA.EMPRESA.NOME,
                                 IDNOTA = row.NOTA.IDNOTA,
                                 IDEMP = row.NOTA.IDEMP,
                                 IDTRA = row.NOTA.IDTRA,
                                 IDCARRO = row.NOTA.IDCARRO,
                                 VOLUME = row.NOTA.VOLUME,
                                 IDCLIENTE = row.NOTA.IDCLIENTE,
                                 PESOLIQUIDO = row.NOTA.PESOLIQUIDO,
                                 CODSTATUSMOV = row.NOTA.CODSTATUSMOV,
                                 SERIE = row.NOTA.SERIE,
                                 NUMERONOTA = row.NOTA.NUMERONOTA,
                                 DATASAIDA = row.NOTA.DATASAIDA,
                                 DATAPREVENTREGA = row.NOTA.DATAPREVENTREGA,
                                 CODTIPOMOV = row.NOTA.TIPOMOVIMENTO.CODTIPOMOV,
                                 NOMECLIENTE = row.NOTA.CLIENTE.NOME,
                                 NOMEFANTCLIENTE = row.NOTA.CLIENTE.NOMEFANTASIA,
                                 CNPJCPF = row.NOTA.CLIENTE.CNPJCPF,
                                 UFENTREGA = row.ENDERECOENTREGA.UF,
                                 CIDADEENTREGA = row.ENDERECOENTREGA.CIDADE.NOME,
                                 BAIRROENTREGA = row.ENDERECOENTREGA.BAIRRO.NOME,
                                 RUAENTREGA = row.ENDERECOENTREGA.RUA,
                                 NUMEROENTREGA = row.ENDERECOENTREGA.NUMERO,
                                 NOMEFANTTRANSP = row.NOTA.TRANSPORTADORA.NOMEFANTASIA,
                                 UFTRANSP = row.NOTA.TRANSPORTADORA.UF,
                                 CIDADETRANSP = row.NOTA.TRANSPORTADORA.CIDADE,
                                 BAIRROTRANSP = row.NOTA.TRANSPORTADORA.BAIRRO,
                                 RUATRANSP = row.NOTA.TRANSPORTADORA.RUA,
                                 NUMEROTRANSP = row.NOTA.TRANSPORTADORA.NUMERO,
                                 DESCCARRO = row.NOTA.CARRO.DESCRICAO
                             }).ToList();

                // This runs in memory on the list already loaded, so NUMEROTRANSP can use
                // ToString, and a null number stays null. Every other field is copied unchanged
                // from the query row.
                return lista.Select(row => new SC_NotaMonitora()
                {
                    COUNTINTERACAO = row.COUNTINTERACAO,
                    MINVENCIMENTODP = row.MINVENCIMENTODP,
                    NOMEEMPRESA = row.NOMEEMPRESA,
                    IDNOTA = row.IDNOTA,
                    IDEMP = row.IDEMP,
                    IDTRA = row.IDTRA,
                    IDCARRO = row.IDCARRO,
                    VOLUME = row.VOLUME,
                    IDCLIENTE = row.IDCLIENTE,
                    PESOLIQUIDO = row.PESOLIQUIDO,
                    CODSTATUSMOV = row.CODSTATUSMOV,
                    SERIE = row.SERIE,
                    NUMERONOTA = row.NUMERONOTA,
                    DATASAIDA = row.DATASAIDA,
                    DATAPREVENTREGA = row.DATAPREVENTREGA,
                    CODTIPOMOV = row.CODTIPOMOV,
                    NOMECLIENTE = row.NOMECLIENTE,
                    NOMEFANTCLIENTE = row.NOMEFANTCLIENTE,
                    CNPJCPF = row.CNPJCPF,
                    UFENTREGA = row.UFENTREGA,
                    CIDADEENTREGA = row.CIDADEENTREGA,
                    BAIRROENTREGA = row.BAIRROENTREGA,
                    RUAENTREGA = row.RUAENTREGA,
                    NUMEROENTREGA = row.NUMEROENTREGA,
                    NOMEFANTTRANSP = row.NOMEFANTTRANSP,
                    UFTRANSP = row.UFTRANSP,
                    CIDADETRANSP = row.CIDADETRANSP,
                    BAIRROTRANSP = row.BAIRROTRANSP,
                    RUATRANSP = row.RUATRANSP,
                    NUMEROTRANSP = row.NUMEROTRANSP?.ToString(),
                    DESCCARRO = row.DESCCARRO
                }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas acompanhadas no monitoramento: válidas, que não são de serviço e ainda não
        /// entregues (sem DATAENTREGAREAL).
        /// </summary>
        private IQueryable<NOTA> filtrarNotaMonitoraEmAberto(UNIPRODEntities contexto)
        {
            // All three conditions are required, and RELCANCELADO must be exactly 0. Once
            // DATAENTREGAREAL is filled, the note leaves every monitoring list. If its status is
            // valid, it can then appear in getNotaScriptEntregaBaixadaByPeridoEntrega.
            return contexto.NOTA.Where(row => row.STATUSMOV.RELCANCELADO == 0 && row.TIPOMOVIMENTO.ISNOTASERVICO == false && row.DATAENTREGAREAL == null);
        }

        /// <summary>
        /// Entregas agendadas: notas em aberto no monitoramento com data prevista de entrega.
        /// </summary>
        public List<SC_NotaMonitora> getNotaScriptMonitoraByAgendamento()
        {
            try
            {
                // The same context builds the filter and the projection's subqueries on
                // NOTAINTERACAO and DUPLICATA, so they compose into a single query.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Notes with a null DATAPREVENTREGA are dropped, so only scheduled ones remain.
                // This condition is added on top of the open-notes filter before
                // preencherNotaScriptMonitora executes the query.
                return preencherNotaScriptMonitora(filtrarNotaMonitoraEmAberto(contexto).Where(row => row.DATAPREVENTREGA != null), contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas em aberto no monitoramento. isPendecia verdadeiro traz só as atrasadas (data
        /// prevista de entrega antes de agora). isClienteVemBuscar verdadeiro traz só as que o
        /// cliente vem buscar (transportadora com RESPLOGISTICA e ENTREGAPROPRIA 0); falso as deixa
        /// de fora.
        /// </summary>
        public List<SC_NotaMonitora> getNotaScriptMonitoraByMonitoramento(bool isPendecia, bool isClienteVemBuscar)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Captured once, so every note is compared with the same local instant, which the
                // query receives as a value.
                DateTime agora = DateTime.Now;
                // One predicate serves both modes because its truth for each note is compared with
                // the flag. True keeps the notes the client comes to collect, and false keeps the
                // other open notes.
                IQueryable<NOTA> listaNota = filtrarNotaMonitoraEmAberto(contexto)
                    .Where(row => (row.TRANSPORTADORA.RESPLOGISTICA != null && row.TRANSPORTADORA.ENTREGAPROPRIA == 0) == isClienteVemBuscar);
                if (isPendecia)
                {
                    // The comparison runs in SQL, where a null DATAPREVENTREGA never satisfies <,
                    // so notes without a forecast are not treated as late. For example, when
                    // checked at 10:00, a forecast of 08:00 today is late and one of 11:00 is not.
                    listaNota = listaNota.Where(row => row.DATAPREVENTREGA < agora);
                }
                return preencherNotaScriptMonitora(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA - SCRIPT ENTREGA BAIXADA

        /// <summary>
        /// Entregas baixadas: uma linha por duplicata não cancelada da nota (uma linha sem
        /// duplicata quando não há nenhuma). DESCCONFIRMAENTREGA e SEQUENCIA vêm da tabela de
        /// etapas MOVTEMPOSCONFIRMA.
        /// </summary>
        private List<SC_NotaEntregaBaixada> preencherNotaScriptEntregaBaixada(IQueryable<NOTA> listaNotaEntity, UNIPRODEntities contexto)
        {
            try
            {
                // DefaultIfEmpty turns the group join into a left join. A note with three
                // duplicatas, one of them cancelled, gives two rows. A note with no live duplicata
                // gives one row whose NUMERODP, VALORBRUTODP and DATAVENCIMENTODP are null.
                // Note-level values such as VALORFINANCEIRO repeat on each of a note's rows, so a
                // total over the list counts a note once per row. The int? cast gives the key the
                // same type as dup.IDNOTA, which the join requires on both sides.
                List<SC_NotaEntregaBaixada> lista = (from row in juntarNotaScript(listaNotaEntity, contexto)
                        join dup in contexto.DUPLICATA.Where(dup => dup.DATACANCEL == null) on (int?)row.NOTA.IDNOTA equals dup.IDNOTA into listaDup
                        from dup in listaDup.DefaultIfEmpty()
                        select new SC_NotaEntregaBaixada()
                        {
                            DESCARRO = row.NOTA.CARRO.DESCRICAO,
                            NOMEFANTASIA = row.NOTA.CLIENTE.NOMEFANTASIA,
                            UFENT = row.ENDERECOENTREGA.UF,
                            CIDADEENT = row.ENDERECOENTREGA.CIDADE.NOME,
                            BAIRROENT = row.ENDERECOENTREGA.BAIRRO.NOME,
                            DESCCONDPAGAMENTO = row.NOTA.CONDPAGAMENTO.DESCRICAO,
                            NUMERODP = dup.NUMERO,
                            VALORBRUTODP = dup.VALORBRUTO,
                            DATAVENCIMENTODP = dup.DATAVENCIMENTO,

                            IDEMP = row.NOTA.IDEMP,
                            IDNOTA = row.NOTA.IDNOTA,
                            IDCLIENTE = row.NOTA.IDCLIENTE,
                            IDCARRO = row.NOTA.IDCARRO,
                            NUMERONOTA = row.NOTA.NUMERONOTA,
                            DATASAIDA = row.NOTA.DATASAIDA,
                            DATAEMISSAO = row.NOTA.DATAEMISSAO,
                            DATAENTREGAREAL = row.NOTA.DATAENTREGAREAL,
                            VALORFINANCEIRO = row.NOTA.VALORFINANCEIRO,
                            VALORLIQUIDO = row.NOTA.VALORLIQUIDO,
                            CONFIRMAENTREGA = row.MOVTEMPOS.CONFIRMAENTREGA,
                            FORMAPG = row.MOVTEMPOS.FORMAPG
                        }).ToList();
                // getMovTemposConfirmaByConfirmaFormaPG is called once per row, so a note split
                // over several duplicata rows is looked up several times. When no step matches the
                // CONFIRMAENTREGA and FORMAPG pair, both fields stay null.
                foreach (SC_NotaEntregaBaixada nota in lista)
                {
                    BD_MovTemposConfirma etapa = getMovTemposConfirmaByConfirmaFormaPG(nota.CONFIRMAENTREGA, nota.FORMAPG);
                    nota.DESCCONFIRMAENTREGA = etapa?.DESCRICAO;
                    nota.SEQUENCIA = etapa?.SEQUENCIA;
                }
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Notas válidas entregues no período (DATAENTREGAREAL, limites inclusivos, com a hora).
        /// </summary>
        public List<SC_NotaEntregaBaixada> getNotaScriptEntregaBaixadaByPeridoEntrega(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both limits include the time, so with dataFim at 00:00 a delivery at 10:00 that
                // day is left out. Only RELCANCELADO 0 is required, so service notes are kept
                // here, unlike in the monitoring filter.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.DATAENTREGAREAL >= dataInicio && row.DATAENTREGAREAL <= dataFim
                                                                    && row.STATUSMOV.RELCANCELADO == 0);
                return preencherNotaScriptEntregaBaixada(listaNota, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
