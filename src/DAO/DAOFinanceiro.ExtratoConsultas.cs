/*
 * Reads EXTRATO rows and EXTRATOSTATUS rows through ConexaoEntity.uNIPRODEntities and hands
 * callers detached BD_Extrato and BD_ExtratoStatus copies instead of the entities. Each public
 * lookup runs a LINQ query and sends every row it gets to one of the two private mappers, which
 * copy the row field by field. The list queries materialise with ToList before mapping and fix the
 * order (by IDEXTRATO, or DATA then IDEXTRATO), so repeated calls list rows the same way. When
 * nothing matches they return an empty list, never null. Every method passes any exception to
 * Excecao.lancarExcecao and throws the exception it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Extrato

        #region Private

        /// <summary>
        /// Copia o lançamento de extrato do banco, campo a campo, para BD_Extrato. Null entra, null sai.
        /// </summary>
        private BD_Extrato getExtratoByPK(EXTRATO extratoEntity)
        {
            try
            {
                BD_Extrato extrato = null;
                if (extratoEntity != null)
                {
                    // Copies 16 fields. insertExtrato sets the same list, so a column added to
                    // EXTRATO must be added in both places, or reads here will leave it at its
                    // default.
                    extrato = new BD_Extrato()
                    {
                        IDEMP = extratoEntity.IDEMP,
                        IDEXTRATO = extratoEntity.IDEXTRATO,
                        IDSTATUSEXPORTACAO = extratoEntity.IDSTATUSEXPORTACAO,
                        HISTORICO = extratoEntity.HISTORICO,
                        IDCAIXA = extratoEntity.IDCAIXA,
                        VALOR = extratoEntity.VALOR,
                        DATA = extratoEntity.DATA,
                        DATACOMPENSACAO = extratoEntity.DATACOMPENSACAO,
                        DATAEXPORTACAO = extratoEntity.DATAEXPORTACAO,
                        IDEXTRATOTRANSF = extratoEntity.IDEXTRATOTRANSF,
                        IDNATFIN = extratoEntity.IDNATFIN,
                        IDTIPOREC = extratoEntity.IDTIPOREC,
                        ISAVULSO = extratoEntity.ISAVULSO,
                        CNPJEMITENTE = extratoEntity.CNPJEMITENTE,
                        IDSTATUSEXTRATO = extratoEntity.IDSTATUSEXTRATO,
                        DATAAUDITORIA = extratoEntity.DATAAUDITORIA
                    };
                }
                return extrato;
            }
            catch (Exception ex)
            {
                // The exception thrown is whatever Excecao.lancarExcecao returns for ex. The
                // public methods below wrap the same way, so a failure here is wrapped again by
                // the caller's catch.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Copia o status de extrato do banco para BD_ExtratoStatus. Null entra, null sai.
        /// </summary>
        private BD_ExtratoStatus getExtratoStatusByPK(EXTRATOSTATUS extratoStatusEntity)
        {
            try
            {
                BD_ExtratoStatus extratoStatus = null;
                if (extratoStatusEntity != null)
                {
                    extratoStatus = new BD_ExtratoStatus()
                    {
                        IDSTATUSEXTRATO = extratoStatusEntity.IDSTATUSEXTRATO,
                        DESCRICAO = extratoStatusEntity.DESCRICAO
                    };
                }
                return extratoStatus;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Get

        /// <summary>
        /// Lançamento pelo id; null quando não existe.
        /// </summary>
        public BD_Extrato getExtratoByIdExtrato(int idExtrato)
        {
            try
            {
                // FirstOrDefault yields null when no row has this id, and getExtratoByPK passes
                // that null straight back, so callers must check for it.
                EXTRATO extratoEntity = ConexaoEntity.uNIPRODEntities.EXTRATO.FirstOrDefault(row => row.IDEXTRATO == idExtrato);
                return getExtratoByPK(extratoEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lançamentos que apontam para idExtratoTranf como sua transferência (a contrapartida).
        /// </summary>
        public List<BD_Extrato> getExtratoByIdExtratoTransf(int idExtratoTranf)
        {
            try
            {
                List<BD_Extrato> listaExtrato = new List<BD_Extrato>();
                // ToList runs the query before the loop starts. Rows whose IDEXTRATOTRANSF is null
                // never equal the int argument. Example: rows 12 and 15 both pointing to 9 come
                // back as [12, 15].
                foreach (EXTRATO extratoEntity in ConexaoEntity.uNIPRODEntities.EXTRATO
                    .Where(row => row.IDEXTRATOTRANSF == idExtratoTranf).OrderBy(row => row.IDEXTRATO).ToList())
                {
                    listaExtrato.Add(getExtratoByPK(extratoEntity));
                }
                return listaExtrato;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Lançamentos avulsos (ISAVULSO) com DATA a partir de dataUmAnoAtras, inclusive.
        /// </summary>
        public List<BD_Extrato> getExtratoByAvulsoData(DateTime dataUmAnoAtras)
        {
            try
            {
                List<BD_Extrato> listaExtrato = new List<BD_Extrato>();
                // Rows with DATA null fail the >= test and are left out. A row whose DATA equals
                // the cutoff to the tick is kept. Ties on DATA are broken by IDEXTRATO.
                foreach (EXTRATO extratoEntity in ConexaoEntity.uNIPRODEntities.EXTRATO
                    .Where(row => row.ISAVULSO == true && row.DATA >= dataUmAnoAtras)
                    .OrderBy(row => row.DATA).ThenBy(row => row.IDEXTRATO).ToList())
                {
                    listaExtrato.Add(getExtratoByPK(extratoEntity));
                }
                return listaExtrato;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Entries of one company in one status, ordered by IDEXTRATO. Rows with IDEMP or
        /// IDSTATUSEXTRATO null never match, and the result is an empty list when none match.
        /// </summary>
        public List<BD_Extrato> getExtratoByIdEmpIdStatusExtrato(int idEmp, int idStatusExtrato)
        {
            try
            {
                List<BD_Extrato> listaExtrato = new List<BD_Extrato>();
                foreach (EXTRATO extratoEntity in ConexaoEntity.uNIPRODEntities.EXTRATO
                    .Where(row => row.IDEMP == idEmp && row.IDSTATUSEXTRATO == idStatusExtrato)
                    .OrderBy(row => row.IDEXTRATO).ToList())
                {
                    listaExtrato.Add(getExtratoByPK(extratoEntity));
                }
                return listaExtrato;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Status de extrato pelo id; null quando não existe.
        /// </summary>
        public BD_ExtratoStatus getExtratoStatusByIdStatusExtrato(int idStatusExtrato)
        {
            try
            {
                EXTRATOSTATUS extratoStatusEntity = ConexaoEntity.uNIPRODEntities.EXTRATOSTATUS.FirstOrDefault(row => row.IDSTATUSEXTRATO == idStatusExtrato);
                return getExtratoStatusByPK(extratoStatusEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #endregion
    }
}
