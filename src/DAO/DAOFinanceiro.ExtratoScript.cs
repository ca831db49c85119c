using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Extrato - Script

        // Regras dos filtros abaixo:
        // - entrada é o lançamento de VALOR positivo, saída o de VALOR negativo;
        // - auditado é o lançamento com DATAAUDITORIA preenchida; em aberto, sem ela;
        // - "PeriodoComp" filtra DATACOMPENSACAO e "PeriodoData" filtra DATA, os dois limites inclusive;
        // - "movimento" é o MOVIMENTO da natureza financeira do lançamento.

        /// <summary>
        /// Monta SC_Extrato de cada lançamento da consulta, com as descrições de empresa, natureza
        /// financeira, movimento, grupo de caixa e status. Tudo vai ao banco numa consulta só, no
        /// ToList; uma relação que falta devolve as descrições dela em null.
        /// </summary>
        private List<SC_Extrato> preencheExtratoScriptByExtrato(IQueryable<EXTRATO> listaExtratoEntity)
        {
            try
            {
                return (
                    from row in listaExtratoEntity
                    orderby row.DATACOMPENSACAO, row.DATA, row.IDEXTRATO
                    select new SC_Extrato
                    {
                        NOMEEMPRESA = row.EMPRESA.NOME,
                        CODNATFIN = row.NATUREZAFINANCEIRA.CODIGO,
                        DESCNATUREZAFIN = row.NATUREZAFINANCEIRA.DESCRICAO,
                        DESCAUXNATUREZAFIN = row.NATUREZAFINANCEIRA.DESCRICAOAUX,
                        MOVIMENTO = (int?)row.NATUREZAFINANCEIRA.MOVIMENTO,
                        DESCMOVIMENTO = row.NATUREZAFINANCEIRA.NATUREZAFINANCEIRAMOVIMENTO.DESCRICAO,
                        CODGRUPOCAIXA = row.NATUREZAFINANCEIRA.CODGRUPO,
                        DESCGRUPOCAIXA = row.NATUREZAFINANCEIRA.GRUPOCAIXA.DESCRICAO,
                        DESCSTATUSEXTRATO = row.EXTRATOSTATUS.DESCRICAO,
                        DESCSTATUSEXPORTACAO = row.EXTRATOSTATUSEXPORTACAO.DESCRICAO,
                        IDEMP = row.IDEMP,
                        IDEXTRATO = row.IDEXTRATO,
                        IDSTATUSEXPORTACAO = row.IDSTATUSEXPORTACAO,
                        HISTORICO = row.HISTORICO,
                        IDCAIXA = row.IDCAIXA,
                        VALOR = row.VALOR,
                        DATA = row.DATA,
                        DATACOMPENSACAO = row.DATACOMPENSACAO,
                        DATAEXPORTACAO = row.DATAEXPORTACAO,
                        IDEXTRATOTRANSF = row.IDEXTRATOTRANSF,
                        IDNATFIN = row.IDNATFIN,
                        IDTIPOREC = row.IDTIPOREC,
                        ISAVULSO = row.ISAVULSO,
                        CNPJEMITENTE = row.CNPJEMITENTE,
                        IDSTATUSEXTRATO = row.IDSTATUSEXTRATO,
                        DATAAUDITORIA = row.DATAAUDITORIA
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Entradas ainda não auditadas do caixa na empresa.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByEmAbertoEntrada(int idCaixa, int idEmp)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.IDCAIXA == idCaixa && row.IDEMP == idEmp && row.DATAAUDITORIA == null && row.VALOR > 0));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Saídas ainda não auditadas do caixa na empresa.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByEmAbertoSaida(int idCaixa, int idEmp)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.IDCAIXA == idCaixa && row.IDEMP == idEmp && row.DATAAUDITORIA == null && row.VALOR < 0));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Entradas auditadas do caixa na empresa, compensadas no período.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByAuditadoEntradaPeriodoComp(int idCaixa, int idEmp, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.IDCAIXA == idCaixa && row.IDEMP == idEmp && row.DATAAUDITORIA != null && row.VALOR > 0 &&
                    row.DATACOMPENSACAO >= dataInicio && row.DATACOMPENSACAO <= dataFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Saídas auditadas do caixa na empresa, compensadas no período.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByAuditadoSaidaPeriodoComp(int idCaixa, int idEmp, DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.IDCAIXA == idCaixa && row.IDEMP == idEmp && row.DATAAUDITORIA != null && row.VALOR < 0 &&
                    row.DATACOMPENSACAO >= dataInicio && row.DATACOMPENSACAO <= dataFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Fluxo diário de todos os caixas: lançamentos compensados no período, de todas as empresas
        /// (o serviço filtra as empresas depois).
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByFluxoDiarioSintetico(DateTime dataCompInicio, DateTime dataCompFim)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.DATACOMPENSACAO >= dataCompInicio && row.DATACOMPENSACAO <= dataCompFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Fluxo diário de um caixa da empresa: lançamentos compensados no período.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByFluxoDiarioCaixa(DateTime dataCompInicio, DateTime dataCompFim, int idCaixa, int idEmp)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.DATACOMPENSACAO >= dataCompInicio && row.DATACOMPENSACAO <= dataCompFim &&
                    row.IDCAIXA == idCaixa && row.IDEMP == idEmp));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Fluxo diário de uma natureza financeira na empresa: lançamentos compensados no período.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByFluxoDiarioNatFin(DateTime dataCompInicio, DateTime dataCompFim, int idNatFin, int idEmp)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.DATACOMPENSACAO >= dataCompInicio && row.DATACOMPENSACAO <= dataCompFim &&
                    row.IDNATFIN == idNatFin && row.IDEMP == idEmp));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lançamentos com DATA no período.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByPeriodoData(DateTime dataInicio, DateTime dataFim)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.DATA >= dataInicio && row.DATA <= dataFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lançamentos com DATA no período cuja natureza financeira tem a descrição auxiliar dada.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByPeriodoDataNatFinAux(DateTime dataInicio, DateTime dataFim, string descAuxNaturezaFin)
        {
            try
            {
                return preencheExtratoScriptByExtrato(ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                    row.DATA >= dataInicio && row.DATA <= dataFim &&
                    row.NATUREZAFINANCEIRA.DESCRICAOAUX == descAuxNaturezaFin));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Base das consultas "MovStatusExtPeriodoComp": movimento da natureza financeira, status do
        /// extrato e compensação no período.
        /// </summary>
        private IQueryable<EXTRATO> queryExtratoByMovStatusExtPeriodoComp(int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim)
        {
            return ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row =>
                row.NATUREZAFINANCEIRA.MOVIMENTO == movimento && row.IDSTATUSEXTRATO == idStatusExtrato &&
                row.DATACOMPENSACAO >= dataCompInicio && row.DATACOMPENSACAO <= dataCompFim);
        }

        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoComp(int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim)
        {
            try
            {
                return preencheExtratoScriptByExtrato(queryExtratoByMovStatusExtPeriodoComp(movimento, idStatusExtrato, dataCompInicio, dataCompFim));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompCaixa(int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim, int idCaixa)
        {
            try
            {
                return preencheExtratoScriptByExtrato(queryExtratoByMovStatusExtPeriodoComp(movimento, idStatusExtrato, dataCompInicio, dataCompFim)
                    .Where(row => row.IDCAIXA == idCaixa));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompNatFin(int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim, int idNatFin)
        {
            try
            {
                return preencheExtratoScriptByExtrato(queryExtratoByMovStatusExtPeriodoComp(movimento, idStatusExtrato, dataCompInicio, dataCompFim)
                    .Where(row => row.IDNATFIN == idNatFin));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O lançamento não tem cliente: é do cliente quando algum acerto dele baixa duplicata do cliente.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompCliente(int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim, int idCliente)
        {
            try
            {
                return preencheExtratoScriptByExtrato(queryExtratoByMovStatusExtPeriodoComp(movimento, idStatusExtrato, dataCompInicio, dataCompFim)
                    .Where(row => row.DUPACERTO.Any(acerto => acerto.DUPLICATA.IDCLIENTE == idCliente)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompValor(int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim, decimal valor)
        {
            try
            {
                return preencheExtratoScriptByExtrato(queryExtratoByMovStatusExtPeriodoComp(movimento, idStatusExtrato, dataCompInicio, dataCompFim)
                    .Where(row => row.VALOR == valor));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Histórico que contém o texto dado.
        /// </summary>
        public List<SC_Extrato> getExtratoScriptByMovStatusExtPeriodoCompHist(int movimento, int idStatusExtrato, DateTime dataCompInicio, DateTime dataCompFim, string historico)
        {
            try
            {
                return preencheExtratoScriptByExtrato(queryExtratoByMovStatusExtPeriodoComp(movimento, idStatusExtrato, dataCompInicio, dataCompFim)
                    .Where(row => row.HISTORICO.Contains(historico)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
