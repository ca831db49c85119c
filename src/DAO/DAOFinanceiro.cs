/*
 * Copies financial entities into BD_ model objects and offers lookups and updates for caixa, the
 * default caixa per parameters row, and banco. Each private ...ByPK mapper copies the listed
 * scalar columns into a new object and turns a null entity into null, so every
 * FirstOrDefault-based reader returns null when nothing matches. Reads run on
 * ConexaoEntity.uNIPRODEntities. The public updates fetch their row from
 * ConexaoEntity.uNIPRODEntitiesModificacao, change it and call SaveChanges on that same context,
 * and they do nothing when the row is missing. Caught exceptions go to Excecao.lancarExcecao, and
 * its result is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {

        #region metodos privados

        /// <summary>
        /// Copia a entidade CAIXA para BD_Caixa. Entidade nula dá nulo ("não encontrado").
        /// </summary>
        private BD_Caixa getCaixaByPK(CAIXA caixaEntity)
        {
            // The null check below lets callers pass a FirstOrDefault result straight in. The
            // try/catch covers only the copy.
            try
            {
                BD_Caixa caixa = null;
                if (caixaEntity != null)
                {
                    // The new object is not attached to any context, so later changes to it do not
                    // reach the database. Only the eight columns below are carried over.
                    caixa = new BD_Caixa
                    {
                        IDEMP = caixaEntity.IDEMP,
                        IDCAIXA = caixaEntity.IDCAIXA,
                        DESCRICAO = caixaEntity.DESCRICAO,
                        SALDOAUDITADO = caixaEntity.SALDOAUDITADO,
                        IDCAIXACOVALENTE = caixaEntity.IDCAIXACOVALENTE,
                        IDBANCO = caixaEntity.IDBANCO,
                        ATIVA = caixaEntity.ATIVA,
                        GERABOLETO = caixaEntity.GERABOLETO
                    };
                }
                return caixa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private BD_Banco getBancoByPK(BANCO bancoEntity)
        {
            try
            {
                BD_Banco banco = null;
                if (bancoEntity != null)
                {
                    // Each listed column is copied one to one, with no validation or reformatting.
                    // IDBANCO and IDEMP are the two columns that getBancoByIdBancoIdEmp matches
                    // on.
                    banco = new BD_Banco
                    {
                        IDEMP = bancoEntity.IDEMP,
                        IDBANCO = bancoEntity.IDBANCO,
                        NOMEBANCO = bancoEntity.NOMEBANCO,
                        CODIGOBANCO = bancoEntity.CODIGOBANCO,
                        CODIGOMOEDA = bancoEntity.CODIGOMOEDA,
                        CARTEIRA = bancoEntity.CARTEIRA,
                        AGENCIA = bancoEntity.AGENCIA,
                        CONTACORRENTE = bancoEntity.CONTACORRENTE,
                        DACCONTACORRENTE = bancoEntity.DACCONTACORRENTE,
                        NOSSONUMIFIXO = bancoEntity.NOSSONUMIFIXO,
                        BARRAFIXO = bancoEntity.BARRAFIXO,
                        NOSSONUMI1 = bancoEntity.NOSSONUMI1,
                        NOSSONUMI2 = bancoEntity.NOSSONUMI2,
                        NOSSONUMQ1 = bancoEntity.NOSSONUMQ1,
                        NOSSONUMQ2 = bancoEntity.NOSSONUMQ2,
                        DIGITO = bancoEntity.DIGITO,
                        CONVENIO = bancoEntity.CONVENIO,
                        CONTAMOVIMENTO = bancoEntity.CONTAMOVIMENTO,
                        CONTACOBRANCA = bancoEntity.CONTACOBRANCA,
                        CODIGOEMPRESA = bancoEntity.CODIGOEMPRESA,
                        CARTEIRAREMESSA = bancoEntity.CARTEIRAREMESSA,
                        CODIGOBANCOREMESSA = bancoEntity.CODIGOBANCOREMESSA,
                        CODIGOMOEDAREMESSA = bancoEntity.CODIGOMOEDAREMESSA
                    };
                }
                return banco;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private BD_Duplicata getDuplicataByPK(DUPLICATA duplicataEntity)
        {
            try
            {
                // Null in gives null out, as in the other mappers, so a missing duplicata yields
                // null and not an empty object.
                BD_Duplicata duplicata = null;
                if (duplicataEntity != null)
                {
                    // Dates are copied as stored, so a null DATABAIXA or DATACANCEL stays null
                    // here. setNotasPagas reads these same two columns in the database to decide
                    // whether a note's receivables are all settled.
                    duplicata = new BD_Duplicata
                    {
                        IDEMP = duplicataEntity.IDEMP,
                        IDDUP = duplicataEntity.IDDUP,
                        NUMERO = duplicataEntity.NUMERO,
                        BARRASNUMERO = duplicataEntity.BARRASNUMERO,
                        BARRASCODIGO = duplicataEntity.BARRASCODIGO,
                        BARRASDIGITAVEL = duplicataEntity.BARRASDIGITAVEL,
                        CNABNUMERO = duplicataEntity.CNABNUMERO,
                        ISRECEBIMENTO = duplicataEntity.ISRECEBIMENTO,
                        IDSTATUSDUP = duplicataEntity.IDSTATUSDUP,
                        IDORC = duplicataEntity.IDORC,
                        IDPED = duplicataEntity.IDPED,
                        IDNOTA = duplicataEntity.IDNOTA,
                        IDNOTACOMPRA = duplicataEntity.IDNOTACOMPRA,
                        IDCTRC = duplicataEntity.IDCTRC,
                        IDCTRCEMITIDO = duplicataEntity.IDCTRCEMITIDO,
                        TEXTOIMPRESSO = duplicataEntity.TEXTOIMPRESSO,
                        DATACRIACAO = duplicataEntity.DATACRIACAO,
                        DATAVENCIMENTO = duplicataEntity.DATAVENCIMENTO,
                        DATAEMISSAO = duplicataEntity.DATAEMISSAO,
                        DATABAIXA = duplicataEntity.DATABAIXA,
                        DATAPREVBAIXA = duplicataEntity.DATAPREVBAIXA,
                        DATACANCEL = duplicataEntity.DATACANCEL,
                        VALORBRUTO = duplicataEntity.VALORBRUTO,
                        VALORLIQUIDO = duplicataEntity.VALORLIQUIDO,
                        VALORBAIXA = duplicataEntity.VALORBAIXA,
                        VALORJUROS = duplicataEntity.VALORJUROS,
                        VALORDESCONTO = duplicataEntity.VALORDESCONTO,
                        VALORDESPESASACESSORIAS = duplicataEntity.VALORDESPESASACESSORIAS,
                        VALORMULTA = duplicataEntity.VALORMULTA,
                        VALORADIANTAMENTO = duplicataEntity.VALORADIANTAMENTO,
                        VALORDEVOLUCAO = duplicataEntity.VALORDEVOLUCAO,
                        VALORCREDITO = duplicataEntity.VALORCREDITO,
                        PERCJUROSDIA = duplicataEntity.PERCJUROSDIA,
                        IDCLIENTE = duplicataEntity.IDCLIENTE,
                        IDCAIXA = duplicataEntity.IDCAIXA,
                        IDTIPODUP = duplicataEntity.IDTIPODUP,
                        IDDUPADIANTAMENTO = duplicataEntity.IDDUPADIANTAMENTO,
                        IDNATFIN = duplicataEntity.IDNATFIN,
                        IDTIPOREC = duplicataEntity.IDTIPOREC,
                        ISIMPRESSO = duplicataEntity.ISIMPRESSO,
                        STATUSEXTRATO = duplicataEntity.STATUSEXTRATO,
                        INFORMACAOADD = duplicataEntity.INFORMACAOADD,
                        CNABSTATUS = duplicataEntity.CNABSTATUS,
                        USUARIOALTERACAO = duplicataEntity.USUARIOALTERACAO,
                        USUARIOCRIACAO = duplicataEntity.USUARIOCRIACAO,
                        DATAALTERACAO = duplicataEntity.DATAALTERACAO,
                        CNPJ = duplicataEntity.CNPJ,
                        ISCARTACOBRANCA = duplicataEntity.ISCARTACOBRANCA,
                        IDSTATUSCOBRANCA = duplicataEntity.IDSTATUSCOBRANCA,
                        CNABNUMEROCORRESPONDENTE = duplicataEntity.CNABNUMEROCORRESPONDENTE
                    };
                }
                return duplicata;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private BD_DupStatus getDupStatusByPK(DUPSTATUS dupStatusEntity)
        {
            try
            {
                BD_DupStatus dupStatus = null;
                if (dupStatusEntity != null)
                {
                    // The flags ISPODEBAIXAR, ISCREDITOGERADO and RELCANCELADO are copied
                    // unchanged, and this mapper applies no rule based on them.
                    dupStatus = new BD_DupStatus
                    {
                        IDSTATUSDUP = dupStatusEntity.IDSTATUSDUP,
                        DESCRICAO = dupStatusEntity.DESCRICAO,
                        ATIVO = dupStatusEntity.ATIVO,
                        RELCANCELADO = dupStatusEntity.RELCANCELADO,
                        ISPODEBAIXAR = dupStatusEntity.ISPODEBAIXAR,
                        ISCREDITOGERADO = dupStatusEntity.ISCREDITOGERADO
                    };
                }
                return dupStatus;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private BD_CondPagamento getCondPagamentoByPK(CONDPAGAMENTO condPagamentoEntity)
        {
            try
            {
                BD_CondPagamento condPagamento = null;
                if (condPagamentoEntity != null)
                {
                    // NUMPARCELAS is copied as stored. Nothing here compares it with the
                    // CONDPAGAMENTOPRAZO rows handled by getCondPagamentoPrazoByPK.
                    condPagamento = new BD_CondPagamento
                    {
                        IDCONDPAG = condPagamentoEntity.IDCONDPAG,
                        DESCRICAO = condPagamentoEntity.DESCRICAO,
                        PLANOCOMPRA = condPagamentoEntity.PLANOCOMPRA,
                        PLANOVENDA = condPagamentoEntity.PLANOVENDA,
                        NUMPARCELAS = condPagamentoEntity.NUMPARCELAS,
                        FORMAPAGAMENTO = condPagamentoEntity.FORMAPAGAMENTO
                    };
                }
                return condPagamento;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private BD_CondPagamentoPrazo getCondPagamentoPrazoByPK(CONDPAGAMENTOPRAZO condPagamentoPrazoEntity)
        {
            try
            {
                BD_CondPagamentoPrazo condPagamentoPrazo = null;
                if (condPagamentoPrazoEntity != null)
                {
                    // IDCONDPAG ties this row to a CONDPAGAMENTO. PERCPAGAMENTO and PRAZO are
                    // copied with no check across the rows of one condition.
                    condPagamentoPrazo = new BD_CondPagamentoPrazo
                    {
                        IDCONDPAG = condPagamentoPrazoEntity.IDCONDPAG,
                        NSEQCONDPAG = condPagamentoPrazoEntity.NSEQCONDPAG,
                        PERCPAGAMENTO = condPagamentoPrazoEntity.PERCPAGAMENTO,
                        PRAZO = condPagamentoPrazoEntity.PRAZO
                    };
                }
                return condPagamentoPrazo;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private BD_TipoRecebimento getTipoRecebimentoByPK(TIPORECEBIMENTO tipoRecebimentoEntity)
        {
            try
            {
                BD_TipoRecebimento tipoRecebimento = null;
                if (tipoRecebimentoEntity != null)
                {
                    // PERCJUROSDIA is copied as stored. The duplicata mapper carries its own
                    // PERCJUROSDIA, and nothing here links the two values.
                    tipoRecebimento = new BD_TipoRecebimento
                    {
                        IDTIPOREC = tipoRecebimentoEntity.IDTIPOREC,
                        DESCRICAO = tipoRecebimentoEntity.DESCRICAO,
                        DESCRICAOAUX = tipoRecebimentoEntity.DESCRICAOAUX,
                        GERABOLETO = tipoRecebimentoEntity.GERABOLETO,
                        PERCJUROSDIA = tipoRecebimentoEntity.PERCJUROSDIA,
                        HISTORICO = tipoRecebimentoEntity.HISTORICO,
                        ATIVO = tipoRecebimentoEntity.ATIVO
                    };
                }
                return tipoRecebimento;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        private BD_NaturezaFinanceira getNaturezaFinanceiraByPK(NATUREZAFINANCEIRA naturezaFinanceiraEntity)
        {
            try
            {
                BD_NaturezaFinanceira naturezaFinanceira = null;
                if (naturezaFinanceiraEntity != null)
                {
                    // Every NaturezaFinanceira reader uses this mapper. It copies CODGRUPO,
                    // although the insert and update methods never set that column.
                    naturezaFinanceira = new BD_NaturezaFinanceira
                    {
                        IDNATFIN = naturezaFinanceiraEntity.IDNATFIN,
                        CODIGO = naturezaFinanceiraEntity.CODIGO,
                        DESCRICAO = naturezaFinanceiraEntity.DESCRICAO,
                        DESCRICAOAUX = naturezaFinanceiraEntity.DESCRICAOAUX,
                        ATIVO = naturezaFinanceiraEntity.ATIVO,
                        MOVIMENTO = naturezaFinanceiraEntity.MOVIMENTO,
                        CODGRUPO = naturezaFinanceiraEntity.CODGRUPO
                    };
                }
                return naturezaFinanceira;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicata lida pelo contexto de modificação, para ser alterada e gravada com SaveChanges.
        /// </summary>
        private DUPLICATA getDuplicataEntityParaEdicao(int idDup)
        {
            // Returns the tracked entity itself, not a BD_ copy, or null when no row has that id.
            // Changes made to it are saved only by a later SaveChanges on
            // uNIPRODEntitiesModificacao. There is no try/catch here, so errors reach the caller
            // without going through Excecao.
            return ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
        }

        #endregion

        #region Caixa

        public BD_Caixa getCaixaByIdCaixaIdEmp(int idCaixa, int idEmp)
        {
            try
            {
                // Both keys must match, so a caixa id that belongs to another company gives null.
                CAIXA caixaEntity = ConexaoEntity.uNIPRODEntities.CAIXA.FirstOrDefault(row => row.IDCAIXA == idCaixa && row.IDEMP == idEmp);
                return getCaixaByPK(caixaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O caixa da empresa ligado ao banco de código codBanco, com a marca GERABOLETO pedida.
        /// </summary>
        public BD_Caixa getCaixaByIdCaixaCodBancoGeraBoletoEmp(string codBanco, int idEmp, short geraBoleto)
        {
            try
            {
                // Filtering through the BANCO navigation property makes the database join CAIXA to
                // BANCO, so a caixa with no linked bank never matches. When several caixas match,
                // FirstOrDefault takes one of them with no set order.
                CAIXA caixaEntity = ConexaoEntity.uNIPRODEntities.CAIXA.FirstOrDefault(row => row.BANCO.CODIGOBANCO == codBanco && row.IDEMP == idEmp && row.GERABOLETO == geraBoleto);
                return getCaixaByPK(caixaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Todos os caixas da empresa, ativos ou não.
        /// </summary>
        public List<BD_Caixa> getCaixaByTodos(int idEmp)
        {
            try
            {
                List<BD_Caixa> listaCaixa = new List<BD_Caixa>();
                // The query is enumerated directly, so each entity is mapped while results are
                // still being read. A company with no caixas gives an empty list.
                foreach (CAIXA caixaEntity in ConexaoEntity.uNIPRODEntities.CAIXA.Where(row => row.IDEMP == idEmp))
                {
                    listaCaixa.Add(getCaixaByPK(caixaEntity));
                }
                return listaCaixa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Caixas da empresa com ATIVA = 1.
        /// </summary>
        public List<BD_Caixa> getCaixaByIdEmpAtivo(int idEmp)
        {
            try
            {
                List<BD_Caixa> listaCaixa = new List<BD_Caixa>();
                // ATIVA is compared with 1, so rows with any other value, including 0, are left
                // out.
                foreach (CAIXA caixaEntity in ConexaoEntity.uNIPRODEntities.CAIXA.Where(row => row.IDEMP == idEmp && row.ATIVA == 1))
                {
                    listaCaixa.Add(getCaixaByPK(caixaEntity));
                }
                return listaCaixa;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Caixa Padrão

        /// <summary>
        /// Uma linha por ZZGPARAMS: a empresa dos parâmetros e o seu caixa padrão (IDCAIXAPADRAO).
        /// Sem caixa padrão, IDCAIXA fica 0 e DESCRICAOCAIXA nula.
        /// </summary>
        public List<SC_CaixaPadrao> getCaixaPadraoByTodos()
        {
            try
            {
                // All three tables come from one context, so the joins are translated into a
                // single database query.
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.uNIPRODEntities;
                // A join ... into followed by DefaultIfEmpty is a left outer join, so every
                // ZZGPARAMS row is kept even without a matching company or caixa. The caixa join
                // matches on IDCAIXA alone, so every CAIXA row with that id, from any company,
                // adds its own output row. The (int?) casts give the keys the same type as the
                // nullable parameter columns.
                return (from par in uNIPRODEntities.ZZGPARAMS
                        join emp in uNIPRODEntities.EMPRESAs on par.IDEMP equals (int?)emp.IDEMP into empresas
                        from emp in empresas.DefaultIfEmpty()
                        join cx in uNIPRODEntities.CAIXA on par.IDCAIXAPADRAO equals (int?)cx.IDCAIXA into caixas
                        from cx in caixas.DefaultIfEmpty()
                        select new
                        {
                            // IDCAIXA is cast to int? so that a missing caixa comes back as null
                            // and does not fail when rows are read. After ToList,
                            // GetValueOrDefault turns that null into 0 in memory. For example, a
                            // parameters row with IDCAIXAPADRAO null yields IDCAIXA 0.
                            par.IDPARAMS,
                            par.IDEMP,
                            NOMEEMPRESA = emp.NOME,
                            IDCAIXA = (int?)cx.IDCAIXA,
                            par.IDCAIXAPADRAO,
                            DESCRICAOCAIXA = cx.DESCRICAO
                        }).ToList().Select(row => new SC_CaixaPadrao
                        {
                            IDPARAMS = row.IDPARAMS,
                            IDEMP = row.IDEMP,
                            NOMEEMPRESA = row.NOMEEMPRESA,
                            IDCAIXA = row.IDCAIXA.GetValueOrDefault(),
                            IDCAIXAPADRAO = row.IDCAIXAPADRAO,
                            DESCRICAOCAIXA = row.DESCRICAOCAIXA
                        }).ToList();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Soma saldoAuditadoSomar ao saldo auditado do caixa (saldo nulo conta como 0). Caixa
        /// inexistente: nada muda.
        /// </summary>
        public void updateCaixaSomaSaldoAudByCaixaEmp(int idCaixa, int idEmp, decimal saldoAuditadoSomar)
        {
            try
            {
                // The row is loaded on the modification context so that the SaveChanges below
                // persists the new balance.
                CAIXA caixaEntity = ConexaoEntity.uNIPRODEntitiesModificacao.CAIXA.FirstOrDefault(row => row.IDCAIXA == idCaixa && row.IDEMP == idEmp);
                if (caixaEntity != null)
                {
                    // For example, a stored 150.00 plus saldoAuditadoSomar -40.00 gives 110.00. A
                    // negative argument lowers the balance, and nothing here keeps it from going
                    // below zero.
                    caixaEntity.SALDOAUDITADO = caixaEntity.SALDOAUDITADO.GetValueOrDefault() + saldoAuditadoSomar;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateCaixaPadraoByIdParams(int idParams, int idCaixaPadrao)
        {
            try
            {
                // idCaixaPadrao is written without checking that such a CAIXA exists or belongs to
                // the parameters' company. getCaixaPadraoByTodos then reports an unmatched id with
                // IDCAIXA 0.
                ZZGPARAMS paramsEntity = ConexaoEntity.uNIPRODEntitiesModificacao.ZZGPARAMS.FirstOrDefault(row => row.IDPARAMS == idParams);
                if (paramsEntity != null)
                {
                    paramsEntity.IDCAIXAPADRAO = idCaixaPadrao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Banco

        public BD_Banco getBancoByIdBancoIdEmp(int idBanco, int idEmp)
        {
            try
            {
                // Both IDBANCO and IDEMP must match. When no row matches, getBancoByPK turns the
                // null into a null result.
                BANCO bancoEntity = ConexaoEntity.uNIPRODEntities.BANCO.FirstOrDefault(row => row.IDBANCO == idBanco && row.IDEMP == idEmp);
                return getBancoByPK(bancoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
