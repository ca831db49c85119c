/*
 * Builds SC_DuplicataInad lists for screens and reports. Each public method builds an IQueryable
 * over DUPLICATAINAD from its own Where and, for some, from the helpers
 * queryDuplicataInadByPodeBaixarReceb, queryDuplicataInadByInad and
 * filtraDuplicataInadVendaFranquia. It then hands that query to preencheDuplicataInadScript.
 * Nothing runs until that method calls ToList, so every filter added before the call becomes part
 * of the same SQL. A second query then adds the main address in memory. Every method reads through
 * ConexaoEntity.uNIPRODEntities and rethrows errors through Excecao.lancarExcecao. The acerto de
 * carros lists of this class reuse queryDuplicataInadByPodeBaixarReceb.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Inadimplente - Query Script

        // Regras dos filtros abaixo:
        // - "em aberto" é a duplicata cujo status ainda pode ser baixado (DUPSTATUS.ISPODEBAIXAR);
        // - "Inad" é a duplicata a receber em aberto com vencimento antes da data dada pelo chamador;
        // - os períodos de vencimento valem com os dois limites inclusive;
        // - mostrarVendaFranquia falso deixa de fora a duplicata cuja nota ou pedido é de um tipo de
        //   movimento de venda de franquia (TIPOMOVIMENTO.ISVENDAFRANQUIA).

        /// <summary>
        /// Status de cobrança "judicial" (DUPLICATAINAD.IDSTATUSCOBRANCA, uma linha de DUPSTATUSCOBRANCA).
        /// </summary>
        private const int IDSTATUSCOBRANCA_JUDICIAL = 3;

        /// <summary>
        /// Monta SC_DuplicataInad de cada duplicata da consulta, com empresa, caixa, tipo de
        /// recebimento, cliente e vendedor do cliente numa consulta só, e o endereço principal
        /// (IDENDTIPO 1) lido à parte (o provedor SQLite não traduz FirstOrDefault dentro da
        /// projeção, que vira APPLY).
        /// </summary>
        private List<SC_DuplicataInad> preencheDuplicataInadScript(UNIPRODEntities contexto, IQueryable<DUPLICATAINAD> listaDuplicataInadEntity)
        {
            try
            {
                // The three join ... into ... DefaultIfEmpty pairs are left joins. A duplicata
                // with no caixa, tipo de recebimento or status de cobrança is kept, and the
                // matching description field comes out null. The IDDUP sort key gives a fixed
                // order to rows with the same due date.
                List<SC_DuplicataInad> lista = (
                    from row in listaDuplicataInadEntity
                    join caixa in contexto.CAIXA on row.IDCAIXA equals (int?)caixa.IDCAIXA into caixas
                    from caixa in caixas.DefaultIfEmpty()
                    join tipoRec in contexto.TIPORECEBIMENTO on row.IDTIPOREC equals (int?)tipoRec.IDTIPOREC into tiposRec
                    from tipoRec in tiposRec.DefaultIfEmpty()
                    join statusCobranca in contexto.DUPSTATUSCOBRANCA on row.IDSTATUSCOBRANCA equals (int?)statusCobranca.IDSTATUSCOBRANCA into statusesCobranca
                    from statusCobranca in statusesCobranca.DefaultIfEmpty()
                    orderby row.DATAVENCIMENTO, row.IDDUP
                    select new SC_DuplicataInad
                    {
                        // The EMPRESA, CLIENTE and CLIENTE.VENDEDOR navigations are translated
                        // into the same SQL statement, so no extra query runs per row.
                        NOMEEMPRESA = row.EMPRESA.NOME,
                        DESCCAIXA = caixa.DESCRICAO,
                        DESCTIPORECEBIMENTO = tipoRec.DESCRICAO,
                        DESCSTATUSCOBRANCA = statusCobranca.DESCRICAO,
                        NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                        IDVEN = row.CLIENTE.IDVEN,
                        IDVENCARGO = row.CLIENTE.VENDEDOR.IDVENCARGO,
                        NOMEVENDEDOR = row.CLIENTE.VENDEDOR.NOME,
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
                    }
                ).ToList();

                // When the main query returns nothing, the address query is skipped, so an empty
                // result costs one round trip.
                if (lista.Count > 0)
                {
                    // Rows with no client are left out of the id list and keep their address
                    // fields unset. Distinct puts each client into the IN list once.
                    List<int> listaIdCliente = lista.Where(dup => dup.IDCLIENTE != null).Select(dup => dup.IDCLIENTE.Value).Distinct().ToList();
                    // The addresses are sorted by IDENDERECO ascending. When a client has several
                    // type-1 addresses, the one with the lowest id is used. For example, with
                    // addresses 12 and 30, address 12 fills the row.
                    var enderecos = contexto.ENDERECOes.Where(end => end.IDENDTIPO == 1 && listaIdCliente.Contains(end.IDCLIENTE.Value))
                                            .OrderBy(end => end.IDENDERECO)
                                            .Select(end => new { end.IDCLIENTE, end.TELEFONE1, NOMEBAIRRO = end.BAIRRO.NOME, NOMECIDADE = end.CIDADE.NOME, end.UF }).ToList();
                    // The matching is done in memory by a linear search of enderecos for each
                    // duplicata. The work grows with the number of rows times the number of
                    // addresses.
                    foreach (SC_DuplicataInad dup in lista)
                    {
                        // FirstOrDefault keeps the list order, which is what picks the lowest
                        // IDENDERECO.
                        var enderecoPri = enderecos.FirstOrDefault(end => end.IDCLIENTE == dup.IDCLIENTE);
                        // A client with no type-1 address leaves TELEFONE1PRI, NOMEBAIRROPRI,
                        // NOMECIDADEPRI and UFPRI unassigned.
                        if (enderecoPri != null)
                        {
                            dup.TELEFONE1PRI = enderecoPri.TELEFONE1;
                            dup.NOMEBAIRROPRI = enderecoPri.NOMEBAIRRO;
                            dup.NOMECIDADEPRI = enderecoPri.NOMECIDADE;
                            dup.UFPRI = enderecoPri.UF;
                        }
                    }
                }
                // The list keeps the DATAVENCIMENTO and IDDUP order. It can be empty but is never
                // null.
                return lista;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas cujo status pode (ou não) ser baixado, a receber ou a pagar.
        /// </summary>
        private IQueryable<DUPLICATAINAD> queryDuplicataInadByPodeBaixarReceb(UNIPRODEntities contexto, bool isPodeBaixar, bool isRecebimento)
        {
            // The status is checked with a correlated DUPSTATUS.Any, not through a navigation. A
            // row whose IDSTATUSDUP has no DUPSTATUS row, or whose ISPODEBAIXAR is null, matches
            // neither isPodeBaixar true nor false.
            return contexto.DUPLICATAINAD.Where(row => row.ISRECEBIMENTO == isRecebimento
                && contexto.DUPSTATUS.Any(status => status.IDSTATUSDUP == row.IDSTATUSDUP && status.ISPODEBAIXAR == isPodeBaixar));
        }

        /// <summary>
        /// Duplicatas a receber em aberto vencidas antes de dataHoje.
        /// </summary>
        private IQueryable<DUPLICATAINAD> queryDuplicataInadByInad(UNIPRODEntities contexto, DateTime dataHoje)
        {
            // The comparison is strict, so a duplicata due on dataHoje itself is not yet overdue.
            // With dataHoje the 10th at midnight, a row due on the 9th is included and one due on
            // the 10th is not. If dataHoje carries a time of day, rows due earlier on the same day
            // are included.
            return queryDuplicataInadByPodeBaixarReceb(contexto, true, true).Where(row => row.DATAVENCIMENTO < dataHoje);
        }

        /// <summary>
        /// Com mostrarVendaFranquia falso tira as duplicatas de nota ou pedido de venda de franquia.
        /// </summary>
        private IQueryable<DUPLICATAINAD> filtraDuplicataInadVendaFranquia(UNIPRODEntities contexto, IQueryable<DUPLICATAINAD> query, bool mostrarVendaFranquia)
        {
            // True returns the query unchanged, with no extra condition.
            if (mostrarVendaFranquia)
            {
                return query;
            }
            // The nota and the pedido are checked separately. A duplicata with neither a nota nor
            // a pedido stays in the result. The test is == true, so a null ISVENDAFRANQUIA counts
            // as not franquia.
            return query.Where(row =>
                !contexto.NOTA.Any(nota => nota.IDNOTA == row.IDNOTA && nota.TIPOMOVIMENTO.ISVENDAFRANQUIA == true)
                && !contexto.PEDIDOes.Any(pedido => pedido.IDPED == row.IDPED && pedido.TIPOMOVIMENTO.ISVENDAFRANQUIA == true));
        }

        /// <summary>
        /// Lista do CRM: inadimplentes em dataHoje sem previsão de baixa ou com a previsão já
        /// passada (as que pedem novo contato).
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByCRM(DateTime dataHoje)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A DATAPREVBAIXA equal to dataHoje keeps the row out, because the test is strict.
                // setDuplicataInadUpdateDataPrevBaixa is what moves rows in and out of this list.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByInad(contexto, dataHoje)
                    .Where(row => row.DATAPREVBAIXA == null || row.DATAPREVBAIXA < dataHoje));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Filters on the exact status and direction only. Neither ISPODEBAIXAR nor a due date is
        /// checked.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByStatusDupReceb(int idStatusDup, bool isRecebimento)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencheDuplicataInadScript(contexto, contexto.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && row.ISRECEBIMENTO == isRecebimento));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// No other filter is applied, so this returns every open (or closed) duplicata in the
        /// chosen direction.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByPodeBaixarReceb(bool isPodeBaixar, bool isRecebimento)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, isPodeBaixar, isRecebimento));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByStatusDupRecebEmp(int idStatusDup, bool isRecebimento, int idEmp, bool mostrarVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The franquia filter wraps the status, direction and company filter, and both run
                // in the one SQL statement executed in preencheDuplicataInadScript.
                return preencheDuplicataInadScript(contexto, filtraDuplicataInadVendaFranquia(contexto, contexto.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && row.ISRECEBIMENTO == isRecebimento && row.IDEMP == idEmp),
                    mostrarVendaFranquia));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByTipoRecStatusReceb(int idStatusDup, bool isRecebimento, int idTipoRec)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Keeps rows whose IDTIPOREC equals idTipoRec. A null IDTIPOREC never matches.
                return preencheDuplicataInadScript(contexto, contexto.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && row.ISRECEBIMENTO == isRecebimento && row.IDTIPOREC == idTipoRec));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByClienteStatusReceb(int idStatusDup, bool isRecebimento, int idCliente)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Rows with no client never match idCliente.
                return preencheDuplicataInadScript(contexto, contexto.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && row.ISRECEBIMENTO == isRecebimento && row.IDCLIENTE == idCliente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByClienteStatusRecebEmpPeriodoVenc(int idStatusDup, bool isRecebimento, int idCliente, int idEmp,
            DateTime dataInicioVenc, DateTime dataFimVenc, bool mostrarVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Limits are compared with their time of day. A dataFimVenc at midnight leaves out
                // rows due later that same day if the stored due date carries a time.
                return preencheDuplicataInadScript(contexto, filtraDuplicataInadVendaFranquia(contexto, contexto.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && row.ISRECEBIMENTO == isRecebimento && row.IDCLIENTE == idCliente
                        && row.IDEMP == idEmp && row.DATAVENCIMENTO >= dataInicioVenc && row.DATAVENCIMENTO <= dataFimVenc),
                    mostrarVendaFranquia));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByPeriodoVencStatusReceb(int idStatusDup, bool isRecebimento, DateTime dataVencInicio, DateTime dataVencFim)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Same period test as above, without a company filter or the franquia filter.
                return preencheDuplicataInadScript(contexto, contexto.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && row.ISRECEBIMENTO == isRecebimento
                        && row.DATAVENCIMENTO >= dataVencInicio && row.DATAVENCIMENTO <= dataVencFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByPeriodoVencStatusRecebEmp(int idStatusDup, bool isRecebimento, DateTime dataVencInicio, DateTime dataVencFim,
            int idEmp, bool mostrarVendaFranquia)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Same filters as getDuplicataInadScriptByPeriodoVencStatusReceb plus the company,
                // with the franquia filter applied last.
                return preencheDuplicataInadScript(contexto, filtraDuplicataInadVendaFranquia(contexto, contexto.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && row.ISRECEBIMENTO == isRecebimento
                        && row.DATAVENCIMENTO >= dataVencInicio && row.DATAVENCIMENTO <= dataVencFim && row.IDEMP == idEmp),
                    mostrarVendaFranquia));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas a receber em aberto da empresa, as que a liquidação pode baixar.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByLiquidacao(int idEmp)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The only added filter is the company. Overdue and not-yet-due rows are both
                // returned.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, true, true)
                    .Where(row => row.IDEMP == idEmp));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByInadGeral(DateTime dataHoje)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The full overdue list, with no client, company or cobrança filter.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByInad(contexto, dataHoje));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByInadCliente(DateTime dataHoje, int idCliente)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The client filter is added on top of the overdue query and runs in the same SQL.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByInad(contexto, dataHoje)
                    .Where(row => row.IDCLIENTE == idCliente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas a receber em aberto com vencimento no período (a data de hoje não entra).
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadPeriodoVenc(DateTime dataInicioVenc, DateTime dataFimVenc)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The only date condition is the due-date period. Rows inside the period are
                // returned whether they are overdue or not.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, true, true)
                    .Where(row => row.DATAVENCIMENTO >= dataInicioVenc && row.DATAVENCIMENTO <= dataFimVenc));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Inadimplentes dos clientes do vendedor (CLIENTE.IDVEN) que estão no status de cobrança
        /// por loja dado pelo chamador.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadVendedor(DateTime dataHoje, int idVen, int idStatusCobrancaPorLoja)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both conditions must hold. A client with no vendedor, or an overdue row in
                // another cobrança status, is left out.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByInad(contexto, dataHoje)
                    .Where(row => row.CLIENTE.IDVEN == idVen && row.IDSTATUSCOBRANCA == idStatusCobrancaPorLoja));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Inadimplentes em cobrança judicial (IDSTATUSCOBRANCA_JUDICIAL).
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadJudicial(DateTime dataHoje)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Uses the fixed status 3, so the caller cannot pick another cobrança status.
                // getDuplicataInadScriptByInadStatusCobr does the same with the status as an
                // argument.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByInad(contexto, dataHoje)
                    .Where(row => row.IDSTATUSCOBRANCA == IDSTATUSCOBRANCA_JUDICIAL));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByInadStatusCobr(DateTime dataHoje, int idStatusCobranca)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Keeps only overdue rows whose IDSTATUSCOBRANCA equals the given value. A null
                // IDSTATUSCOBRANCA never matches.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByInad(contexto, dataHoje)
                    .Where(row => row.IDSTATUSCOBRANCA == idStatusCobranca));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Inadimplentes (vencidas antes de dataOntem) que ainda não tiveram carta de cobrança.
        /// </summary>
        public List<SC_DuplicataInad> getDuplicataInadScriptByInadCartaCobranca(DateTime dataOntem)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // != true keeps rows whose flag is false or null. For example, passing the 9th as
                // dataOntem lists rows due up to the 8th. A row leaves this list once
                // setDuplicataInadUpdateCartaCobranca marks it.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByInad(contexto, dataOntem)
                    .Where(row => row.ISCARTACOBRANCA != true));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByClientePodeBaixar(bool isPodeBaixar, bool isRecebimento, int idCliente)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // Both flags are passed straight on, so this can list closed or payable rows of
                // the client as well.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, isPodeBaixar, isRecebimento)
                    .Where(row => row.IDCLIENTE == idCliente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByTipoRecPodeBaixar(bool isPodeBaixar, bool isRecebimento, int idTipoRec)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // A null IDTIPOREC never equals idTipoRec, so such rows are not listed.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, isPodeBaixar, isRecebimento)
                    .Where(row => row.IDTIPOREC == idTipoRec));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_DuplicataInad> getDuplicataInadScriptByPeriodoVencPodeBaixar(bool isPodeBaixar, bool isRecebimento, DateTime dataVencInicio, DateTime dataVencFim)
        {
            try
            {
                UNIPRODEntities contexto = ConexaoEntity.uNIPRODEntities;
                // The period is combined with the chosen status flags. No comparison with today is
                // made.
                return preencheDuplicataInadScript(contexto, queryDuplicataInadByPodeBaixarReceb(contexto, isPodeBaixar, isRecebimento)
                    .Where(row => row.DATAVENCIMENTO >= dataVencInicio && row.DATAVENCIMENTO <= dataVencFim));
            }
            catch (Exception ex)
            {
                // Errors from building or running the query are rethrown through the same helper
                // as in the other list methods.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
