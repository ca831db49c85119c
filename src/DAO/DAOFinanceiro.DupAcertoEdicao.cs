/*
 * Writes DUPACERTO rows. It inserts one acerto under a sequence number the caller chooses, links
 * groups of acertos to an extrato and a caixa, and deletes acertos either by key or by tipo. Each
 * update method builds an IQueryable filter and materializes it with ToList. It then hands the
 * list to one shared helper, which sets IDEXTRATO and IDCAIXA (and ISPENDENCIA when one is given)
 * before a single SaveChanges. Every public method rethrows failures through
 * Excecao.lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region DupAcerto - Insert

        /// <summary>
        /// Grava o acerto com a sequência dada pelo chamador.
        /// </summary>
        public void insertDupAcerto(int iddup, int idSeqAcerto, int idAcertoTipo, decimal valor, string chequenumero,
            string chequebanco, string chequeagencia, DateTime? chequevencimento,
            int? idextrato, byte ispendencia, int? idCaixa)
        {
            try
            {
                // NSEQACERTO is taken straight from idSeqAcerto; nothing here computes it or
                // checks it against existing acertos of the duplicata. The nullable cheque,
                // extrato and caixa values are stored exactly as given.
                DUPACERTO dupAcerto = new DUPACERTO()
                {
                    IDDUP = iddup,
                    NSEQACERTO = idSeqAcerto,
                    IDACERTOTIPO = idAcertoTipo,
                    VALOR = valor,
                    CHEQUENUMERO = chequenumero,
                    CHEQUEBANCO = chequebanco,
                    CHEQUEAGENCIA = chequeagencia,
                    CHEQUEVENCIMENTO = chequevencimento,
                    IDEXTRATO = idextrato,
                    ISPENDENCIA = ispendencia,
                    IDCAIXA = idCaixa
                };

                ConexaoEntity.uNIPRODEntitiesModificacao.DUPACERTO.Add(dupAcerto);
                // Add followed by SaveChanges inserts the row at once, so any error from the save
                // lands in the catch below.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region DupAcerto - Update

        // Regras das atualizações abaixo:
        // - "Carros" são os acertos dos tipos do fechamento de acerto (DUPACERTOTIPO.ISFECHAMENTOACERTO)
        //   que ainda não estão num extrato, de duplicatas da empresa; recebem o extrato, o caixa e a
        //   pendência dados;
        // - "Individual" é o acerto (idDup, nSeqAcerto) de duplicata da empresa; recebe o extrato e o caixa;
        // - "Adiantamento" é a duplicata cujo tipo de recebimento é o de adiantamento: o idTipoRec dado
        //   nos acertos de carros, IDTIPOREC_ADIANTAMENTO no individual; "NaoAdiantamento", as outras.

        /// <summary>
        /// Tipo de recebimento "Adiantamento" (TIPORECEBIMENTO.IDTIPOREC 4, o que SC_DuplicataRecebida
        /// descreve como adiantamento).
        /// </summary>
        private const int IDTIPOREC_ADIANTAMENTO = 4;

        /// <summary>
        /// Acertos de carros da empresa ainda fora de extrato.
        /// </summary>
        private IQueryable<DUPACERTO> queryDupAcertoByCarros(int idEmp)
        {
            // The result stays composable: callers add the tipo-de-recebimento filter before
            // ToList, so the whole filter runs in the database. IDEXTRATO == null keeps acertos
            // already placed in an extrato from being picked up again.
            return ConexaoEntity.uNIPRODEntities.DUPACERTO.Where(row => row.DUPACERTOTIPO.ISFECHAMENTOACERTO
                && row.IDEXTRATO == null && row.DUPLICATA.IDEMP == idEmp);
        }

        /// <summary>
        /// Põe extrato, caixa e pendência nos acertos da lista e grava.
        /// </summary>
        private void updateDupAcertoExtratoCaixaPendencia(List<DUPACERTO> listaDupAcerto, byte? isPendencia, int idExtrato, int idCaixa)
        {
            // An empty list changes no acerto, but SaveChanges below still runs.
            foreach (DUPACERTO dupAcerto in listaDupAcerto)
            {
                dupAcerto.IDEXTRATO = idExtrato;
                dupAcerto.IDCAIXA = idCaixa;
                // A null isPendencia leaves ISPENDENCIA as stored. The individual updates pass
                // null, and the carros updates always pass a value.
                if (isPendencia != null)
                {
                    dupAcerto.ISPENDENCIA = isPendencia;
                }
            }
            ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
        }

        public void updateDupAcertoByCarrosAdiantamento(byte isPendencia, int idTipoRec, int idExtrato, int idCaixa, int idEmp)
        {
            try
            {
                // Example: with idEmp 1 and idTipoRec 4, only the open carros acertos of empresa 1
                // whose duplicata has IDTIPOREC 4 get idExtrato and idCaixa, and their ISPENDENCIA
                // is set to isPendencia.
                updateDupAcertoExtratoCaixaPendencia(queryDupAcertoByCarros(idEmp)
                    .Where(row => row.DUPLICATA.IDTIPOREC == idTipoRec).ToList(), isPendencia, idExtrato, idCaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void updateDupAcertoByCarrosNaoAdiantamento(byte isPendencia, int idTipoRec, int idExtrato, int idCaixa, int idEmp)
        {
            try
            {
                // Same selection as the adiantamento variant with the comparison inverted. Given
                // the same idTipoRec, acertos whose duplicata has that IDTIPOREC are left to the
                // other method.
                updateDupAcertoExtratoCaixaPendencia(queryDupAcertoByCarros(idEmp)
                    .Where(row => row.DUPLICATA.IDTIPOREC != idTipoRec).ToList(), isPendencia, idExtrato, idCaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void updateDupAcertoByIndividualAdiantamento(int idDup, int nSeqAcerto, int idExtrato, int idCaixa, int idEmp)
        {
            try
            {
                // The list holds the acerto matching idDup and nSeqAcerto only when its duplicata
                // belongs to idEmp and has IDTIPOREC_ADIANTAMENTO; otherwise it is empty and
                // nothing changes. Unlike the carros query, this one has no IDEXTRATO == null
                // check, so an acerto already in an extrato is relinked.
                updateDupAcertoExtratoCaixaPendencia(ConexaoEntity.uNIPRODEntities.DUPACERTO
                    .Where(row => row.IDDUP == idDup && row.NSEQACERTO == nSeqAcerto && row.DUPLICATA.IDEMP == idEmp
                        && row.DUPLICATA.IDTIPOREC == IDTIPOREC_ADIANTAMENTO).ToList(), null, idExtrato, idCaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void updateDupAcertoByIndividualNaoAdiantamento(int idDup, int nSeqAcerto, int idExtrato, int idCaixa, int idEmp)
        {
            try
            {
                // Complement of the previous method: the same acerto is kept only when its
                // duplicata's IDTIPOREC differs from IDTIPOREC_ADIANTAMENTO.
                updateDupAcertoExtratoCaixaPendencia(ConexaoEntity.uNIPRODEntities.DUPACERTO
                    .Where(row => row.IDDUP == idDup && row.NSEQACERTO == nSeqAcerto && row.DUPLICATA.IDEMP == idEmp
                        && row.DUPLICATA.IDTIPOREC != IDTIPOREC_ADIANTAMENTO).ToList(), null, idExtrato, idCaixa);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Passa os acertos da duplicata que estão no extrato velho para o extrato e o caixa novos
        /// (null desliga).
        /// </summary>
        public void updateDupAcertoExtratoCaixaByDupExtrato(int idDup, int idExtratoVelho, int? idExtratoNovo, int? idCaixaNovo)
        {
            try
            {
                // Only acertos of this duplicata that sit in idExtratoVelho move. Acertos with no
                // extrato never match, because idExtratoVelho is not nullable.
                foreach (DUPACERTO dupAcerto in ConexaoEntity.uNIPRODEntities.DUPACERTO
                    .Where(row => row.IDDUP == idDup && row.IDEXTRATO == idExtratoVelho).ToList())
                {
                    // Passing null for idExtratoNovo and idCaixaNovo detaches the acertos from any
                    // extrato and caixa; ISPENDENCIA is left unchanged.
                    dupAcerto.IDEXTRATO = idExtratoNovo;
                    dupAcerto.IDCAIXA = idCaixaNovo;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region DupAcerto - Delete

        public void deleteDupAcertoByIdDupNseqAcerto(int idDup, int nSeqAcerto)
        {
            try
            {
                // FirstOrDefault removes at most one acerto; when none matches, the method returns
                // without saving.
                DUPACERTO dupAcerto = ConexaoEntity.uNIPRODEntities.DUPACERTO.FirstOrDefault(row => row.IDDUP == idDup && row.NSEQACERTO == nSeqAcerto);
                if (dupAcerto != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DUPACERTO.Remove(dupAcerto);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public void deleteDupAcertoByIdDupIdAcertoTipo(int idDup, int idAcertoTipo)
        {
            try
            {
                // Every acerto of the duplicata with that tipo is removed in one RemoveRange.
                List<DUPACERTO> listaDupAcerto = ConexaoEntity.uNIPRODEntities.DUPACERTO.Where(row => row.IDDUP == idDup && row.IDACERTOTIPO == idAcertoTipo).ToList();
                // Skipping SaveChanges on an empty list makes a call with no matches a no-op.
                if (listaDupAcerto.Count > 0)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DUPACERTO.RemoveRange(listaDupAcerto);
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
