/*
 * Reads delivery-timing rows (TMOVTEMPOS) and note totals through Entity Framework and turns them
 * into flat result objects. The two period queries build an IQueryable filter and pass it, with
 * the same context, to preencherMovTemposScriptPerformance. That method joins each timing row to
 * its note and runs everything as one query at ToList. Stage descriptions are looked up afterwards
 * in memory, with one getMovTemposConfirmaByConfirmaFormaPG call per result row, keyed by
 * CONFIRMAENTREGA and FORMAPG. The carrier summary groups the filtered notes by IDTRA in the
 * database and left-joins carrier data onto each group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFaturamento
    {
        #region MOVTEMPOS - SCRIPT

        /// <summary>
        /// Linha de tempos atual da nota (a mais recente que não é de reentrega); nulo quando não
        /// há. A descrição da etapa (DESCSIMPLESCONFIRMA) vem da tabela MOVTEMPOSCONFIRMA.
        /// </summary>
        public SC_MovTempos getMovTemposScriptByIdNotaNaoReentrega(int idNota)
        {
            try
            {
                // Which timing row counts as current depends on the order in which
                // filtrarMovTemposByIdNotaNaoReentrega yields rows; FirstOrDefault takes the first
                // one and returns null when the sequence is empty.
                SC_MovTempos sC_MovTempos = filtrarMovTemposByIdNotaNaoReentrega(idNota)
                    .Select(row => new SC_MovTempos()
                    {
                        IDMOVTEMPOS = row.IDTEMPOS,
                        IDNOTA = row.IDMOV,
                        CONFIRMAENTREGA = row.CONFIRMAENTREGA,
                        FORMAPG = row.FORMAPG,
                        NUMCOLETA = row.NumColeta,
                        COLETOR = row.Coletor,
                        DATASAIDA = row.DATASAIDA,
                        DATAINICIO = row.DATAINICIO,
                        DATACOMPETENCIA = row.DATACOMPETENCIA,
                        DATATERMINO = row.DATATERMINO,
                        DATAINICIOCOLETA = row.DATAINICIOCOLETA,
                        DATATERMINOCOLETA = row.DATATERMINOCOLETA
                    }).FirstOrDefault();
                // The stage lookup runs only after the single row is chosen, so it is called at
                // most once; the null-conditional leaves DESCSIMPLESCONFIRMA null when no stage
                // matches the CONFIRMAENTREGA/FORMAPG pair.
                if (sC_MovTempos != null)
                    sC_MovTempos.DESCSIMPLESCONFIRMA = getMovTemposConfirmaByConfirmaFormaPG(sC_MovTempos.CONFIRMAENTREGA, sC_MovTempos.FORMAPG)?.DESCRICAOSIMPLES;
                return sC_MovTempos;
            }
            catch (Exception ex)
            {
                // Any failure in the block, including one from the stage lookup, leaves as
                // whatever Excecao.lancarExcecao returns, not as the raw exception.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region MOVTEMPOS - SCRIPT PERFORMANCE

        /// <summary>
        /// Uma linha por linha de tempos (reentregas incluídas), com a nota e o cliente. O carro da
        /// nota e o da linha de tempos vêm separados. DESCSTATUSENTREGA vem da tabela de etapas
        /// MOVTEMPOSCONFIRMA.
        /// </summary>
        private List<SC_MovTemposPerformance> preencherMovTemposScriptPerformance(IQueryable<TMOVTEMPOS> listaMovTemposEntity, UNIPRODEntities contexto)
        {
            try
            {
                // This is an inner join, so a timing row whose IDMOV matches no NOTA.IDNOTA is
                // dropped, and nothing runs in the database until ToList. IDCARRONOTA and
                // IDCARROTEMPOS are read from different tables, so they can differ for the same
                // note.
                List<SC_MovTemposPerformance> lista = (from tempos in listaMovTemposEntity
                        join nota in contexto.NOTA on tempos.IDMOV equals nota.IDNOTA
                        select new SC_MovTemposPerformance()
                        {
                            IDEMP = nota.IDEMP,
                            NUMERONOTA = nota.NUMERONOTA,
                            IDCARRONOTA = nota.IDCARRO,
                            NOMEFANTASIACLIENTE = nota.CLIENTE.NOMEFANTASIA,
                            IDMOVTEMPOS = tempos.IDTEMPOS,
                            IDNOTA = tempos.IDMOV,
                            CONFIRMAENTREGA = tempos.CONFIRMAENTREGA,
                            FORMAPG = tempos.FORMAPG,
                            NUMCOLETA = tempos.NumColeta,
                            COLETOR = tempos.Coletor,
                            DATASAIDA = tempos.DATASAIDA,
                            DATAINICIO = tempos.DATAINICIO,
                            DATACOMPETENCIA = tempos.DATACOMPETENCIA,
                            DATATERMINO = tempos.DATATERMINO,
                            DATAINICIOCOLETA = tempos.DATAINICIOCOLETA,
                            DATATERMINOCOLETA = tempos.DATATERMINOCOLETA,
                            IDCARROTEMPOS = tempos.IDCARRO
                        }).ToList();
                // The description lookup is an ordinary method call that LINQ to Entities cannot
                // translate, so it is applied to the materialised list; it runs once per row and
                // takes DESCRICAO, the full text, rather than the DESCRICAOSIMPLES used for the
                // single-row script.
                lista.ForEach(row => row.DESCSTATUSENTREGA = getMovTemposConfirmaByConfirmaFormaPG(row.CONFIRMAENTREGA, row.FORMAPG)?.DESCRICAO);
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Linhas de tempos com saída no período (limites inclusivos, com a hora) de notas da
        /// transportadora.
        /// </summary>
        public List<SC_MovTemposPerformance> getMovTemposScriptPerformanceByPeriodoSaidaIdTra(int idTra, DateTime dataSaidaInicial, DateTime dataSaidaFinal)
        {
            try
            {
                // The filter below and the join in preencherMovTemposScriptPerformance must belong
                // to one context instance for EF to combine them, so this instance is passed
                // along.
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both limits are inclusive and compare full date-time values, so a final limit at
                // midnight leaves out departures later that same day. The Any subquery keeps every
                // timing row, reentregas included, of notes whose IDTRA equals idTra.
                IQueryable<TMOVTEMPOS> listaMovTempos = contexto.TMOVTEMPOS.Where(row => row.DATASAIDA >= dataSaidaInicial && row.DATASAIDA <= dataSaidaFinal
                                                                                    && contexto.NOTA.Any(nota => nota.IDNOTA == row.IDMOV && nota.IDTRA == idTra));
                return preencherMovTemposScriptPerformance(listaMovTempos, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Linhas de tempos com saída no período (limites inclusivos, com a hora) das notas da
        /// lista; lista vazia devolve lista vazia.
        /// </summary>
        public List<SC_MovTemposPerformance> getMovTemposScriptPerformanceByPeriodoSaidaListaIdNota(DateTime dataSaidaInicial, DateTime dataSaidaFinal, List<int> listaIdNota)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // listaIdNota.Contains becomes an IN list in SQL, so an empty list matches nothing
                // and gives an empty result rather than an unfiltered one.
                IQueryable<TMOVTEMPOS> listaMovTempos = contexto.TMOVTEMPOS.Where(row => row.DATASAIDA >= dataSaidaInicial && row.DATASAIDA <= dataSaidaFinal
                                                                                    && listaIdNota.Contains(row.IDMOV));
                return preencherMovTemposScriptPerformance(listaMovTempos, contexto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region NOTA - TRANSPORTADORA

        /// <summary>
        /// Resumo por transportadora das notas válidas com saída no período (limites inclusivos,
        /// com a hora) das empresas da lista: quantidade de notas e somas de valor financeiro, peso
        /// bruto e volumes. idTransportadora maior que zero limita a essa transportadora; notas sem
        /// transportadora formam um grupo com IDTRA nulo.
        /// </summary>
        public List<SC_NotaTransportadora> GetNotaByPeriodoTransportadora(DateTime dataSaidaInicio, DateTime dataSaidaFim, int idTransportadora, List<int> listaIdEmp)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Only notes whose STATUSMOV has RELCANCELADO equal to zero are counted.
                // listaIdEmp filters companies through the same IN translation, so an empty list
                // yields no groups.
                IQueryable<NOTA> listaNota = contexto.NOTA.Where(row => row.DATASAIDA >= dataSaidaInicio && row.DATASAIDA <= dataSaidaFim
                                                                && row.STATUSMOV.RELCANCELADO == 0
                                                                && listaIdEmp.Contains(row.IDEMP));
                // Zero or a negative id keeps every carrier, including notes with no carrier at
                // all.
                if (idTransportadora > 0)
                {
                    listaNota = listaNota.Where(row => row.IDTRA == idTransportadora);
                }

                // Grouping and sums run in the database. For example, notes with IDTRA 5, 5 and
                // null give two groups: IDTRA 5 with QUANTNOTAS 2 and the totals of both notes,
                // and IDTRA null with QUANTNOTAS 1.
                var listaResumo = from row in listaNota
                                  group row by row.IDTRA into grupo
                                  select new
                                  {
                                      IDTRA = grupo.Key,
                                      QUANTNOTAS = grupo.Count(),
                                      VALORFINANCEIRO = grupo.Sum(nota => nota.VALORFINANCEIRO),
                                      PESOBRUTO = grupo.Sum(nota => nota.PESOBRUTO),
                                      VOLUMETOTAL = grupo.Sum(nota => nota.VOLUME)
                                  };

                // The cast to int? gives the join keys the same type as the nullable group key.
                // The group join with DefaultIfEmpty keeps groups that have no carrier row, and
                // SQL returns their NOME, CNPJCPF and other carrier fields as null instead of
                // throwing.
                return (from resumo in listaResumo
                        join transportadora in contexto.TRANSPORTADORAs on resumo.IDTRA equals (int?)transportadora.IDTRA into listaTransportadora
                        from transportadora in listaTransportadora.DefaultIfEmpty()
                        select new SC_NotaTransportadora()
                        {
                            IDTRA = resumo.IDTRA,
                            NOME = transportadora.NOME,
                            NOMEFANTASIA = transportadora.NOMEFANTASIA,
                            CNPJCPF = transportadora.CNPJCPF,
                            UF = transportadora.UF,
                            CIDADE = transportadora.CIDADE,
                            CONTATO = transportadora.CONTATO,
                            TELEFONE = transportadora.TELEFONE,
                            QUANTNOTAS = resumo.QUANTNOTAS,
                            VALORFINANCEIRO = resumo.VALORFINANCEIRO,
                            PESOBRUTO = resumo.PESOBRUTO,
                            VOLUMETOTAL = resumo.VOLUMETOTAL
                        }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
