/*
 * Copies a DUPLICATA row into DUPLICATAINAD and removes DUPLICATAINAD rows by duplicata, nota or
 * CTRC. Insertion is a single INSERT ... SELECT, so the copy keeps the source IDDUP. Each delete
 * method only builds a filter and passes it to one helper, which loads the matching rows and
 * removes them with one SaveChanges.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Inadimplente - Insert

        /// <summary>
        /// Copia a duplicata para DUPLICATAINAD com o mesmo IDDUP, levando as colunas que as duas
        /// tabelas têm em comum. Vai por SQL com parâmetro porque o modelo trata IDDUP de
        /// DUPLICATAINAD como gerado pelo banco e o EF não gravaria o IDDUP da duplicata.
        /// Duplicata que não existe não grava nada.
        /// </summary>
        public void insertDuplicataInadByDuplicata(int idDup)
        {
            try
            {
                // The same column list names both the INSERT targets and the SELECT sources, so
                // the two stay paired by position. A column added here must exist in both tables.
                const string colunas =
                    "IDDUP, IDEMP, NUMERO, BARRASNUMERO, BARRASCODIGO, BARRASDIGITAVEL, CNABNUMERO, ISRECEBIMENTO, " +
                    "IDSTATUSDUP, IDORC, IDPED, IDNOTA, IDCTRCEMITIDO, TEXTOIMPRESSO, DATACRIACAO, DATAVENCIMENTO, " +
                    "DATAEMISSAO, DATABAIXA, DATAPREVBAIXA, DATACANCEL, VALORBRUTO, VALORLIQUIDO, VALORBAIXA, " +
                    "VALORJUROS, VALORDESCONTO, VALORDESPESASACESSORIAS, VALORMULTA, VALORADIANTAMENTO, " +
                    "VALORDEVOLUCAO, VALORCREDITO, PERCJUROSDIA, IDCLIENTE, IDCAIXA, IDTIPODUP, IDDUPADIANTAMENTO, " +
                    "IDNATFIN, IDTIPOREC, ISIMPRESSO, STATUSEXTRATO, INFORMACAOADD, CNABSTATUS, USUARIOALTERACAO, " +
                    "USUARIOCRIACAO, DATAALTERACAO, CNPJ, ISCARTACOBRANCA, IDSTATUSCOBRANCA";

                // idDup is sent as parameter @p0. If no DUPLICATA has that IDDUP, the SELECT
                // yields no rows and nothing is inserted.
                ConexaoEntity.uNIPRODEntitiesModificacao.Database.ExecuteSqlCommand(
                    "INSERT INTO DUPLICATAINAD (" + colunas + ") SELECT " + colunas + " FROM DUPLICATA WHERE IDDUP = @p0",
                    idDup);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Duplicata Inadimplente - Delete

        /// <summary>
        /// Apaga as duplicatas inadimplentes da consulta (nenhuma, nada muda).
        /// </summary>
        private void deleteDuplicataInadByQuery(IQueryable<DUPLICATAINAD> listaDuplicataInadEntity)
        {
            // ToList runs the query once, and the loaded rows are what gets removed.
            List<DUPLICATAINAD> listaDuplicataInad = listaDuplicataInadEntity.ToList();
            // When nothing matched, SaveChanges is skipped and the call changes nothing.
            if (listaDuplicataInad.Count > 0)
            {
                ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATAINAD.RemoveRange(listaDuplicataInad);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
        }

        public void deleteDuplicataInadByIdDup(int idDup)
        {
            try
            {
                deleteDuplicataInadByQuery(ConexaoEntity.uNIPRODEntities.DUPLICATAINAD.Where(row => row.IDDUP == idDup));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Apaga as duplicatas da nota que não estão no status pendente.
        /// </summary>
        public void deleteDuplicataInadByIdNotaDiferentePendente(int idNota)
        {
            try
            {
                // Rows of the nota in the pending status stay, and every other status is removed.
                // For example, a nota with three inadimplente duplicatas, one of them pending,
                // loses two.
                deleteDuplicataInadByQuery(ConexaoEntity.uNIPRODEntities.DUPLICATAINAD
                    .Where(row => row.IDNOTA == idNota && row.IDSTATUSDUP != IDSTATUSDUP_PENDENTE_INAD));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteDuplicataInadByIdNota(int idNota)
        {
            try
            {
                deleteDuplicataInadByQuery(ConexaoEntity.uNIPRODEntities.DUPLICATAINAD.Where(row => row.IDNOTA == idNota));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteDuplicataInadByIdCTRCEmitido(int idCTRCEmitido)
        {
            try
            {
                deleteDuplicataInadByQuery(ConexaoEntity.uNIPRODEntities.DUPLICATAINAD.Where(row => row.IDCTRCEMITIDO == idCTRCEmitido));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion
    }
}
