using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Relacional - ExtratoExportacao

        /// <summary>
        /// Lançamentos do caixa na empresa compensados no período, um registro por acerto de
        /// duplicata do lançamento. Com acerto: valor do acerto, número, CNPJ, juros e desconto da
        /// duplicata. Sem acerto (lançamento avulso): um registro só, com o valor e o CNPJ emitente
        /// do próprio lançamento e IDDUP null.
        /// </summary>
        public List<SC_ExtratoExportacao> getExtratoExportacaoByPeriodoCompCaixaEmp(DateTime dataCompInicio, DateTime dataCompFim, int idCaixa, int idEmp)
        {
            try
            {
                return (
                    from extrato in ConexaoEntity.uNIPRODEntities.EXTRATO
                    where extrato.DATACOMPENSACAO >= dataCompInicio && extrato.DATACOMPENSACAO <= dataCompFim &&
                          extrato.IDCAIXA == idCaixa && extrato.IDEMP == idEmp
                    from acerto in extrato.DUPACERTO.DefaultIfEmpty()
                    orderby extrato.DATACOMPENSACAO, extrato.IDEXTRATO
                    select new SC_ExtratoExportacao
                    {
                        IDEMP = extrato.IDEMP,
                        IDEXTRATO = extrato.IDEXTRATO,
                        IDDUP = (int?)acerto.IDDUP,
                        NUMERODUP = acerto.DUPLICATA.NUMERO,
                        CNPJ = (int?)acerto.IDDUP != null ? acerto.DUPLICATA.CNPJ : extrato.CNPJEMITENTE,
                        DATACOMPENSACAO = extrato.DATACOMPENSACAO,
                        VALOR = (int?)acerto.IDDUP != null ? acerto.VALOR : extrato.VALOR,
                        VALORJUROS = acerto.DUPLICATA.VALORJUROS,
                        VALORDESCONTO = acerto.DUPLICATA.VALORDESCONTO,
                        IDCAIXA = extrato.IDCAIXA
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Fechamento de Caixa

        /// <summary>
        /// Grava o fechamento do caixa. DATA recebe o dia de dataHora; IDCAIXA é guardado como texto.
        /// </summary>
        public void insertFechamentoCaixa(int idEmp, DateTime dataHora, decimal resultado, decimal numerario, int idCaixa, string usuario)
        {
            try
            {
                FECHAMENTOCAIXA fechamentoCaixa = new FECHAMENTOCAIXA()
                {
                    IDEMP = idEmp,
                    DATAHORA = dataHora,
                    DATA = dataHora.Date,
                    RESULTADO = resultado,
                    NUMERARIO = numerario,
                    IDCAIXA = idCaixa.ToString(),
                    USUARIO = usuario
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.FECHAMENTOCAIXA.Add(fechamentoCaixa);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Lancamento Extrato

        /// <summary>
        /// Acertos feitos pelo lançamento, cada um com a duplicata que baixou e o cliente dela.
        /// VALORBAIXA é o valor do acerto (a parte da duplicata paga por este lançamento).
        /// </summary>
        public List<SC_LancamentoExtrato> getLancamentoExtratoByIdExtrato(int idExtrato)
        {
            try
            {
                return (
                    from acerto in ConexaoEntity.uNIPRODEntities.DUPACERTO
                    where acerto.IDEXTRATO == idExtrato
                    orderby acerto.IDDUP, acerto.NSEQACERTO
                    select new SC_LancamentoExtrato
                    {
                        IDCLIENTE = acerto.DUPLICATA.IDCLIENTE,
                        NOMEFANTASIACLIENTE = acerto.DUPLICATA.CLIENTE.NOMEFANTASIA,
                        NSEQACERTO = acerto.NSEQACERTO,
                        VALORBAIXA = acerto.VALOR,
                        NUMERO = acerto.DUPLICATA.NUMERO,
                        DATABAIXA = acerto.DUPLICATA.DATABAIXA,
                        IDDUP = acerto.IDDUP
                    }
                ).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
