/*
 * Writes EXTRATO rows: an insert, a set of narrow updates, and a delete. Every update except
 * updateExtratoTransfByIdTransf finds its row by IDEXTRATO through
 * getExtratoEntityEdicaoByIdExtrato. If the row is missing it returns without error; otherwise it
 * assigns only its own columns and calls SaveChanges on ConexaoEntity.uNIPRODEntitiesModificacao.
 * Callers get no signal of whether anything was written. Failures go through
 * Excecao.lancarExcecaoInnerException, where the read methods use Excecao.lancarExcecao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Extrato - Insert

        /// <summary>
        /// Grava o lançamento com o id dado pelo chamador.
        /// </summary>
        public void insertExtrato(int? idEmp, int idExtrato, short idStatusExportacao, string historico, int? idCaixa, decimal? valor,
            DateTime? data, DateTime? dataCompensacao, DateTime? dataExportacao, int? idExtratoTransf,
            int? idNatFin, int? idTipoRec, bool isAvulso, string cnpjEmitente, int idStatusExtrato,
            DateTime? dataAuditoria)
        {
            try
            {
                // IDEXTRATO is taken from the caller and not generated here, so the caller decides
                // the id. The field list is the same one getExtratoByPK copies back out.
                EXTRATO extrato = new EXTRATO()
                {
                    IDEMP = idEmp,
                    IDEXTRATO = idExtrato,
                    IDSTATUSEXPORTACAO = idStatusExportacao,
                    HISTORICO = historico,
                    IDCAIXA = idCaixa,
                    VALOR = valor,
                    DATA = data,
                    DATACOMPENSACAO = dataCompensacao,
                    DATAEXPORTACAO = dataExportacao,
                    IDEXTRATOTRANSF = idExtratoTransf,
                    IDNATFIN = idNatFin,
                    IDTIPOREC = idTipoRec,
                    ISAVULSO = isAvulso,
                    CNPJEMITENTE = cnpjEmitente,
                    IDSTATUSEXTRATO = idStatusExtrato,
                    DATAAUDITORIA = dataAuditoria
                };

                // The new entity is added and SaveChanges is called right away, so each call
                // writes one row on its own. An error raised by SaveChanges reaches the catch
                // below.
                ConexaoEntity.uNIPRODEntitiesModificacao.EXTRATO.Add(extrato);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Extrato - Update

        /// <summary>
        /// Lançamento lido de novo do banco, rastreado para edição; null quando não existe.
        /// </summary>
        private EXTRATO getExtratoEntityEdicaoByIdExtrato(int idExtrato)
        {
            // Has no try/catch of its own. A query failure surfaces in the calling public method's
            // catch and is rethrown there through lancarExcecaoInnerException.
            return ConexaoEntity.uNIPRODEntities.EXTRATO.FirstOrDefault(row => row.IDEXTRATO == idExtrato);
        }

        /// <summary>
        /// Grava os campos da tela de detalhes. Lançamento que não existe é ignorado.
        /// </summary>
        public void updateExtratoDetalhes(int idExtrato, string historico, int? idCaixa, decimal? valor,
            DateTime? data, int? idNatFin, string cnpjEmitente)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    // Only these six columns are assigned. Status, transfer link, export and audit
                    // fields keep their stored values.
                    extrato.HISTORICO = historico;
                    extrato.IDCAIXA = idCaixa;
                    extrato.VALOR = valor;
                    extrato.DATA = data;
                    extrato.IDNATFIN = idNatFin;
                    extrato.CNPJEMITENTE = cnpjEmitente;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Liga (ou, com null, desliga) o lançamento à sua contrapartida de transferência.
        /// </summary>
        public void updateExtratoIdTransfByIdExtrato(int idExtrato, int? idExtratoTransf)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    // Sets only this entry's side of the link. The entry named by idExtratoTransf
                    // is not changed here, so linking both directions takes two calls, one per id.
                    extrato.IDEXTRATOTRANSF = idExtratoTransf;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Conferência diária: status, data de compensação e data de auditoria, gravados como vêm
        /// (null limpa o campo).
        /// </summary>
        public void updateExtratoByIdExtrato(int idExtrato, int? idStatusExtrato, DateTime? dataCompensacao, DateTime? dataAuditoria)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    extrato.IDSTATUSEXTRATO = idStatusExtrato;
                    extrato.DATACOMPENSACAO = dataCompensacao;
                    extrato.DATAAUDITORIA = dataAuditoria;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Os lançamentos que apontavam para idTransfVelho passam a apontar para idTransfNovo.
        /// </summary>
        public void updateExtratoTransfByIdTransf(int idTransfVelho, int? idTransfNovo)
        {
            try
            {
                // Every row pointing to idTransfVelho is retargeted. Example: rows 10 and 11 point
                // to 7; calling with (7, 9) makes both point to 9, and with (7, null) clears both.
                // SaveChanges is still called when no row matches.
                foreach (EXTRATO extrato in ConexaoEntity.uNIPRODEntities.EXTRATO.Where(row => row.IDEXTRATOTRANSF == idTransfVelho).ToList())
                {
                    extrato.IDEXTRATOTRANSF = idTransfNovo;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Tira valorDiminuir do VALOR do lançamento (VALOR null conta como 0).
        /// </summary>
        public void updateExtratoDiminuirValorByIdExtrato(int idExtrato, decimal valorDiminuir)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    // GetValueOrDefault turns a null VALOR into 0 before subtracting. Examples:
                    // 150.00 minus 40.00 gives 110.00, and null minus 25.00 gives -25.00. A
                    // negative valorDiminuir adds to the value. A decimal overflow throws
                    // OverflowException, which the catch rethrows.
                    extrato.VALOR = extrato.VALOR.GetValueOrDefault() - valorDiminuir;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets the status and the export date together. Passing null for dataExportacao clears a
        /// stored date, which the two-argument overload below never does.
        /// </summary>
        public void updateExtratoExportacaoByIdExtrato(int idExtrato, short idStatusExportacao, DateTime? dataExportacao)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    extrato.IDSTATUSEXPORTACAO = idStatusExportacao;
                    extrato.DATAEXPORTACAO = dataExportacao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Só o status de exportação; a data de exportação fica como está.
        /// </summary>
        public void updateExtratoExportacaoByIdExtrato(int idExtrato, short idStatusExportacao)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    extrato.IDSTATUSEXPORTACAO = idStatusExportacao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Replaces VALOR with an absolute amount. updateExtratoDiminuirValorByIdExtrato instead
        /// subtracts from the stored value.
        /// </summary>
        public void updateExtratoValorExtratoByIdExtrato(int idExtrato, decimal valorExtrato)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    extrato.VALOR = valorExtrato;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// dataCompensacao is a non-nullable DateTime, so this method cannot clear the column.
        /// updateExtratoByIdExtrato accepts null, but it also overwrites the status and audit date.
        /// </summary>
        public void updateExtratoDataCompensacaoByIdExtrato(int idExtrato, DateTime dataCompensacao)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    extrato.DATACOMPENSACAO = dataCompensacao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Extrato - Delete

        /// <summary>
        /// Apaga o lançamento; um id que não existe não faz nada.
        /// </summary>
        public void deleteExtratoByIdExtrato(int idExtrato)
        {
            try
            {
                EXTRATO extrato = getExtratoEntityEdicaoByIdExtrato(idExtrato);
                if (extrato != null)
                {
                    // Deletes only this row. This method changes no other EXTRATO whose
                    // IDEXTRATOTRANSF points at idExtrato;
                    // updateExtratoTransfByIdTransf(idExtrato, null) is the method here that
                    // clears such links.
                    ConexaoEntity.uNIPRODEntitiesModificacao.EXTRATO.Remove(extrato);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
