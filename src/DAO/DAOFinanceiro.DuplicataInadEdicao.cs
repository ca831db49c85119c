/*
 * Changes fields of DUPLICATAINAD rows and writes them with SaveChanges. Single-row methods fetch
 * the row through getDuplicataInadEntityEdicaoByIdDup from ConexaoEntity.uNIPRODEntities, assign
 * the new values, then call SaveChanges on ConexaoEntity.uNIPRODEntitiesModificacao. An unknown
 * IDDUP makes them do nothing. The bulk methods load every row of a nota that matches their
 * filter, change each one in memory, and call SaveChanges once at the end. Exceptions are passed
 * to Excecao.lancarExcecaoInnerException, unlike the read methods, which use
 * Excecao.lancarExcecao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Inadimplente - Update

        /// <summary>
        /// Status "Pendente" da duplicata (DUPSTATUS.IDSTATUSDUP 0: os DAOs do comercial comparam
        /// Pendente, Negociado e Pedido bloqueado com 0, 1 e 6).
        /// </summary>
        private const int IDSTATUSDUP_PENDENTE_INAD = 0;

        /// <summary>
        /// Duplicata inadimplente lida de novo do banco, rastreada para edição; null quando não existe.
        /// </summary>
        private DUPLICATAINAD getDuplicataInadEntityEdicaoByIdDup(int idDup)
        {
            // This has no try/catch of its own. A database error propagates into the calling
            // method's catch and is wrapped there.
            return ConexaoEntity.uNIPRODEntities.DUPLICATAINAD.FirstOrDefault(row => row.IDDUP == idDup);
        }

        /// <summary>
        /// Marca que a carta de cobrança da duplicata foi emitida. Duplicata que não existe é ignorada.
        /// </summary>
        public void setDuplicataInadUpdateCartaCobranca(int idDup)
        {
            try
            {
                // The row is read again from the database on each call, so the values assigned
                // below replace whatever is currently stored.
                DUPLICATAINAD duplicataInad = getDuplicataInadEntityEdicaoByIdDup(idDup);
                // An IDDUP with no row skips both the assignment and SaveChanges, and no error is
                // raised.
                if (duplicataInad != null)
                {
                    // This method only ever sets the flag to true. Once it is saved, the row drops
                    // out of getDuplicataInadScriptByInadCartaCobranca, which lists only rows
                    // whose flag is not true.
                    duplicataInad.ISCARTACOBRANCA = true;
                    // SaveChanges writes every pending change tracked by that context, not only
                    // this field.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown as the object built by Excecao.lancarExcecaoInnerException.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets only CNABSTATUS on a single row. A null cnabStatus stores null.
        /// </summary>
        public void setDuplicataInadUpdateCnabStatus(int idDup, short? cnabStatus)
        {
            try
            {
                DUPLICATAINAD duplicataInad = getDuplicataInadEntityEdicaoByIdDup(idDup);
                if (duplicataInad != null)
                {
                    // The value is stored as given, with no check against any list of CNAB
                    // statuses.
                    duplicataInad.CNABSTATUS = cnabStatus;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Grava os campos da tela de detalhes, como vêm.
        /// </summary>
        public void setDuplicataInadUpdateTelaDetalhes(int idDup, int? idCaixa, int? idTipoRec, int? idStatusCobranca, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, decimal percJurosDia,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento, DateTime dataPrevBaixa, DateTime dataAlteracao)
        {
            try
            {
                // A missing duplicata leaves the database untouched and returns normally.
                DUPLICATAINAD duplicataInad = getDuplicataInadEntityEdicaoByIdDup(idDup);
                if (duplicataInad != null)
                {
                    // Each argument replaces the stored value, including nulls. For example,
                    // idCaixa null clears the caixa, and idStatusCobranca null clears the cobrança
                    // status.
                    duplicataInad.IDCAIXA = idCaixa;
                    duplicataInad.IDTIPOREC = idTipoRec;
                    duplicataInad.IDSTATUSCOBRANCA = idStatusCobranca;
                    duplicataInad.IDNATFIN = idNatFin;
                    // The amounts are not recalculated here. With bruto 100, juros 5 and desconto
                    // 10, the VALORLIQUIDO written is whatever the caller passes, whether or not
                    // it is 95.
                    duplicataInad.VALORBRUTO = valorBruto;
                    duplicataInad.VALORJUROS = valorJuros;
                    duplicataInad.VALORDESCONTO = valorDesconto;
                    duplicataInad.VALORLIQUIDO = valorLiquido;
                    duplicataInad.PERCJUROSDIA = percJurosDia;
                    duplicataInad.TEXTOIMPRESSO = textoImpresso;
                    // The user and the time of the change come from the caller. This method does
                    // not read the clock.
                    duplicataInad.USUARIOALTERACAO = usuarioAlteracao;
                    duplicataInad.DATAVENCIMENTO = dataVencimento;
                    duplicataInad.DATAPREVBAIXA = dataPrevBaixa;
                    duplicataInad.DATAALTERACAO = dataAlteracao;
                    // All fourteen assignments are written by this single SaveChanges, so they
                    // reach the database together.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Tela de detalhes da duplicata avulsa: também empresa, CNPJ, cliente, número e impresso.
        /// IDEMP não aceita null: idEmp null mantém a empresa gravada.
        /// </summary>
        public void setDuplicataInadUpdateTelaDetalhesAvulso(int idDup, int? idCaixa, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento,
            DateTime dataPrevBaixa, DateTime dataAlteracao, int? idEmp, string cnpj, int idCliente,
            string numero, bool isImpresso)
        {
            try
            {
                // Same read, assign and save order as setDuplicataInadUpdateTelaDetalhes.
                DUPLICATAINAD duplicataInad = getDuplicataInadEntityEdicaoByIdDup(idDup);
                if (duplicataInad != null)
                {
                    // This variant does not touch IDTIPOREC, IDSTATUSCOBRANCA or PERCJUROSDIA, so
                    // their stored values stay as they are.
                    duplicataInad.IDCAIXA = idCaixa;
                    duplicataInad.IDNATFIN = idNatFin;
                    duplicataInad.VALORBRUTO = valorBruto;
                    duplicataInad.VALORJUROS = valorJuros;
                    duplicataInad.VALORDESCONTO = valorDesconto;
                    duplicataInad.VALORLIQUIDO = valorLiquido;
                    duplicataInad.TEXTOIMPRESSO = textoImpresso;
                    duplicataInad.USUARIOALTERACAO = usuarioAlteracao;
                    duplicataInad.DATAVENCIMENTO = dataVencimento;
                    duplicataInad.DATAPREVBAIXA = dataPrevBaixa;
                    duplicataInad.DATAALTERACAO = dataAlteracao;
                    // For example, a stored IDEMP of 2 stays 2 when idEmp is null, and becomes 5
                    // when idEmp is 5.
                    duplicataInad.IDEMP = idEmp ?? duplicataInad.IDEMP;
                    // cnpj and numero are written even when null. idCliente is a non-nullable int,
                    // so a client id is always written.
                    duplicataInad.CNPJ = cnpj;
                    duplicataInad.IDCLIENTE = idCliente;
                    duplicataInad.NUMERO = numero;
                    duplicataInad.ISIMPRESSO = isImpresso;
                    // All the fields above, including the company and client change, are written
                    // by one SaveChanges.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets only the expected payment date. getDuplicataInadScriptByCRM hides a row until its
        /// DATAPREVBAIXA is earlier than the date passed there. For example, setting the 15th keeps
        /// the row off the CRM list for a dataHoje of the 15th and shows it again from the 16th.
        /// </summary>
        public void setDuplicataInadUpdateDataPrevBaixa(int idDup, DateTime dataPrevBaixa)
        {
            try
            {
                DUPLICATAINAD duplicataInad = getDuplicataInadEntityEdicaoByIdDup(idDup);
                if (duplicataInad != null)
                {
                    // Any DateTime is accepted, including one in the past, which puts the row back
                    // on the CRM list at once.
                    duplicataInad.DATAPREVBAIXA = dataPrevBaixa;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Changes ISIMPRESSO for a single row. updateDuplicataInadIsImpressoByIdNota does the same
        /// for every row of a nota.
        /// </summary>
        public void updateDuplicataInadIsImpressoByIdDup(int idDup, bool isImpresso)
        {
            try
            {
                DUPLICATAINAD duplicataInad = getDuplicataInadEntityEdicaoByIdDup(idDup);
                if (duplicataInad != null)
                {
                    // The flag is written as given, so this method can also clear it.
                    duplicataInad.ISIMPRESSO = isImpresso;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Passa para idNotaNovo (null desliga da nota) as duplicatas da nota anterior que estão
        /// no status dado.
        /// </summary>
        public void updateDuplicataInadIdNotaByIdNotaStatusDup(int idNotaAnterior, int idStatusDup, int? idNotaNovo)
        {
            try
            {
                // ToList loads the matching rows before the loop, so they are changed in memory
                // and not through an update statement.
                foreach (DUPLICATAINAD duplicataInad in ConexaoEntity.uNIPRODEntities.DUPLICATAINAD
                    .Where(row => row.IDNOTA == idNotaAnterior && row.IDSTATUSDUP == idStatusDup).ToList())
                {
                    // Rows of the old nota in any other status keep idNotaAnterior. The moved rows
                    // no longer match idNotaAnterior afterwards.
                    duplicataInad.IDNOTA = idNotaNovo;
                }
                // One SaveChanges writes all the moved rows together. It is called even when no
                // row matched.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Muda para idStatusDupNovo o status das duplicatas da nota que não estão pendentes.
        /// </summary>
        public void updateDuplicataInadStatusByNotaNaoPendente(int idNota, int idStatusDupNovo)
        {
            try
            {
                // Rows in the pending status (0) are kept as they are. For example, with statuses
                // 0, 1 and 6 on the nota and idStatusDupNovo 6, the status-1 row becomes 6, the
                // status-0 row stays 0, and the status-6 row is set to 6 again.
                foreach (DUPLICATAINAD duplicataInad in ConexaoEntity.uNIPRODEntities.DUPLICATAINAD
                    .Where(row => row.IDNOTA == idNota && row.IDSTATUSDUP != IDSTATUSDUP_PENDENTE_INAD).ToList())
                {
                    duplicataInad.IDSTATUSDUP = idStatusDupNovo;
                }
                // A nota with no non-pending rows still reaches SaveChanges, with nothing changed
                // by this loop.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets the flag on every duplicata of the nota, whatever its status and whether it is
        /// receivable or payable.
        /// </summary>
        public void updateDuplicataInadIsImpressoByIdNota(int idNota, bool isImpresso)
        {
            try
            {
                foreach (DUPLICATAINAD duplicataInad in ConexaoEntity.uNIPRODEntities.DUPLICATAINAD
                    .Where(row => row.IDNOTA == idNota).ToList())
                {
                    // The loop only changes the loaded entities; the database is updated by the
                    // SaveChanges that follows.
                    duplicataInad.ISIMPRESSO = isImpresso;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        /// <summary>
        /// Sets only NUMERO. No check for another duplicata with the same number is made here.
        /// </summary>
        public void updateDuplicataInadNumeroByIdDup(int idDup, string numero)
        {
            try
            {
                DUPLICATAINAD duplicataInad = getDuplicataInadEntityEdicaoByIdDup(idDup);
                if (duplicataInad != null)
                {
                    // A null numero is stored as null.
                    duplicataInad.NUMERO = numero;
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
