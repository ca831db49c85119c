/*
 * Writes changes to DUPLICATA rows through the context ConexaoEntity.uNIPRODEntitiesModificacao,
 * which every method here shares. Most methods load one row with getDuplicataEntityParaEdicao, set
 * one or a few columns and call SaveChanges; when no row comes back they skip both the write and
 * the save. The batch methods pick rows with a LINQ filter, turn them into a list with ToList,
 * change each row and save once at the end. VALORLIQUIDO is worked out only by
 * setDuplicataUpdateValorLiquido, so setters that change its parts leave the stored net value as
 * it was until that method runs. Any exception passes through Excecao.lancarExcecao, and what it
 * returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata - Update

        // Os updates por idDup não fazem nada quando a duplicata não existe.

        public void setDuplicataUpdateCartaCobranca(int idDup)
        {
            // Only ever sets the flag to true; no method in this file sets ISCARTACOBRANCA back to
            // false.
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.ISCARTACOBRANCA = true;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // The try covers both the lookup and SaveChanges, so a failed save also reaches
                // the caller this way; the value already set on the entity is not undone here.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Recalcula e grava o valor líquido: bruto + juros + multa + despesas acessórias - desconto -
        /// adiantamento - devolução (valores nulos contam como 0). Devolve o valor gravado; 0 quando a
        /// duplicata não existe.
        /// </summary>
        public decimal setDuplicataUpdateValorLiquido(int idDup)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                // A missing duplicata returns 0, the same value a real zero net amount returns, so
                // the caller cannot tell the two apart from the result alone.
                if (duplicataEntity == null)
                    return 0;

                // Worked example: bruto 100, juros 5, multa 2, despesas 3, desconto 10,
                // adiantamento 20, devolução null gives 100 + 5 + 2 + 3 - 10 - 20 - 0 = 80.
                // VALORCREDITO plays no part in the sum.
                decimal valorLiquido = duplicataEntity.VALORBRUTO.GetValueOrDefault()
                                     + duplicataEntity.VALORJUROS.GetValueOrDefault()
                                     + duplicataEntity.VALORMULTA.GetValueOrDefault()
                                     + duplicataEntity.VALORDESPESASACESSORIAS.GetValueOrDefault()
                                     - duplicataEntity.VALORDESCONTO.GetValueOrDefault()
                                     - duplicataEntity.VALORADIANTAMENTO.GetValueOrDefault()
                                     - duplicataEntity.VALORDEVOLUCAO.GetValueOrDefault();
                // Nothing clamps the result, so it can be negative: bruto 50 with adiantamento 70
                // stores -20.
                duplicataEntity.VALORLIQUIDO = valorLiquido;
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // Returns the local sum, which is the same value that was just assigned and saved.
                return valorLiquido;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// A null idOrc clears the link to the orçamento.
        /// </summary>
        public void setDuplicataUpdateIdOrc(int idDup, int? idOrc)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDORC = idOrc;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same writes as setDuplicataUpdateBaixaDP plus IDTIPOREC. VALORJUROS and VALORDESCONTO
        /// are overwritten, not added to, and VALORLIQUIDO keeps its old value until
        /// setDuplicataUpdateValorLiquido runs.
        /// </summary>
        public void setDuplicataUpdateLiquidacao(int idDup, int idStatusDup, DateTime? DATABAIXA, decimal VALORBAIXA, decimal VALORJUROS, decimal VALORDESCONTO, int IDTIPOREC)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDup;
                    duplicataEntity.DATABAIXA = DATABAIXA;
                    duplicataEntity.VALORBAIXA = VALORBAIXA;
                    duplicataEntity.VALORJUROS = VALORJUROS;
                    duplicataEntity.VALORDESCONTO = VALORDESCONTO;
                    duplicataEntity.IDTIPOREC = IDTIPOREC;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Overwrites juros and desconto like setDuplicataUpdateLiquidacao but leaves IDTIPOREC as
        /// stored.
        /// </summary>
        public void setDuplicataUpdateBaixaDP(int idDup, int idStatusDup, DateTime? DATABAIXA, decimal VALORBAIXA, decimal VALORJUROS, decimal VALORDESCONTO)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDup;
                    duplicataEntity.DATABAIXA = DATABAIXA;
                    duplicataEntity.VALORBAIXA = VALORBAIXA;
                    duplicataEntity.VALORJUROS = VALORJUROS;
                    duplicataEntity.VALORDESCONTO = VALORDESCONTO;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Changes only the status; DATABAIXA, VALORBAIXA and the other amounts stay as stored.
        /// </summary>
        public void updateDuplicataIdStatusDupByIdDup(int idDup, int idStatusDup)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDup;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Writes a non-null caixa; clearing IDCAIXA is only possible through the tela-de-detalhes
        /// methods, which take int?.
        /// </summary>
        public void setDuplicataUpdateIdCaixa(int idDup, int idCaixa)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDCAIXA = idCaixa;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Same pattern for the tipo de recebimento; a null value can only be written through
        /// setDuplicataUpdateTelaDetalhes.
        /// </summary>
        public void setDuplicataUpdateIdTipoRec(int idDup, int idTipoRec)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDTIPOREC = idTipoRec;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Unlike setDuplicataUpdateBaixaDP, VALORJUROS and VALORDESCONTO are left as they were.
        /// </summary>
        public void setDuplicataUpdateBaixarDP(int idDup, int idStatusDup, DateTime? dataBaixa, decimal valorBaixa)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDup;
                    duplicataEntity.DATABAIXA = dataBaixa;
                    duplicataEntity.VALORBAIXA = valorBaixa;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Writes status, date and orçamento but no amount. VALORCREDITO is set on its own by
        /// updateDuplicataValorCreditoByIdDup.
        /// </summary>
        public void setDuplicataUpdateDefinirCredito(int idDup, int idStatusDup, DateTime? dataBaixa, int? idOrc)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDup;
                    duplicataEntity.DATABAIXA = dataBaixa;
                    duplicataEntity.IDORC = idOrc;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// All five barcode and CNAB fields are overwritten together, so a null argument clears its
        /// column even when only the others are meant to change.
        /// </summary>
        public void setDuplicataUpdateCodigoBarras(int idDup, string barrasNumero, string barrasCodigo, string barrasDigitavel, string CNABNumero, string cnabNumeroCorrespondente)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.BARRASNUMERO = barrasNumero;
                    duplicataEntity.BARRASCODIGO = barrasCodigo;
                    duplicataEntity.BARRASDIGITAVEL = barrasDigitavel;
                    duplicataEntity.CNABNUMERO = CNABNumero;
                    duplicataEntity.CNABNUMEROCORRESPONDENTE = cnabNumeroCorrespondente;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Takes short?, so a null clears CNABSTATUS. Rows with a null CNABSTATUS count as not sent
        /// in updateDuplicataCnabStatusByArquivoEnviado.
        /// </summary>
        public void setDuplicataUpdateCnabStatus(int idDup, short? cnabStatus)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.CNABSTATUS = cnabStatus;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// VALORLIQUIDO is stored as passed in and not checked against the parts. A later call to
        /// setDuplicataUpdateValorLiquido replaces it with the formula, which also counts multa,
        /// despesas, adiantamento and devolução.
        /// </summary>
        public void setDuplicataUpdateTelaDetalhes(int idDup, int? idCaixa, int? idTipoRec, int? idStatusCobranca, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido, decimal percJurosDia,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento, DateTime dataPrevBaixa, DateTime dataAlteracao)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // The nullable ids are copied as given, so a null clears the stored value.
                    duplicataEntity.IDCAIXA = idCaixa;
                    duplicataEntity.IDTIPOREC = idTipoRec;
                    duplicataEntity.IDSTATUSCOBRANCA = idStatusCobranca;
                    duplicataEntity.IDNATFIN = idNatFin;
                    duplicataEntity.VALORBRUTO = valorBruto;
                    duplicataEntity.VALORJUROS = valorJuros;
                    duplicataEntity.VALORDESCONTO = valorDesconto;
                    duplicataEntity.VALORLIQUIDO = valorLiquido;
                    duplicataEntity.PERCJUROSDIA = percJurosDia;
                    duplicataEntity.TEXTOIMPRESSO = textoImpresso;
                    duplicataEntity.USUARIOALTERACAO = usuarioAlteracao;
                    duplicataEntity.DATAVENCIMENTO = dataVencimento;
                    duplicataEntity.DATAPREVBAIXA = dataPrevBaixa;
                    duplicataEntity.DATAALTERACAO = dataAlteracao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Tela de detalhes da duplicata avulsa. Um idEmp nulo mantém a empresa gravada.
        /// </summary>
        public void setDuplicataUpdateTelaDetalhesAvulso(int idDup, int? idCaixa, int? idNatFin,
            decimal valorBruto, decimal valorJuros, decimal valorDesconto, decimal valorLiquido,
            string textoImpresso, string usuarioAlteracao, DateTime dataVencimento,
            DateTime dataPrevBaixa, DateTime dataAlteracao, int? idEmp, string cnpj, int idCliente,
            string numero, bool isImpresso)
        {
            try
            {
                // Uses the same lookup as the other single-row updates; a missing duplicata leaves
                // everything unchanged.
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Unlike IDEMP below, a null idCaixa or idNatFin clears the column.
                    duplicataEntity.IDCAIXA = idCaixa;
                    duplicataEntity.IDNATFIN = idNatFin;
                    duplicataEntity.VALORBRUTO = valorBruto;
                    duplicataEntity.VALORJUROS = valorJuros;
                    duplicataEntity.VALORDESCONTO = valorDesconto;
                    duplicataEntity.VALORLIQUIDO = valorLiquido;
                    duplicataEntity.TEXTOIMPRESSO = textoImpresso;
                    duplicataEntity.USUARIOALTERACAO = usuarioAlteracao;
                    duplicataEntity.DATAVENCIMENTO = dataVencimento;
                    duplicataEntity.DATAPREVBAIXA = dataPrevBaixa;
                    duplicataEntity.DATAALTERACAO = dataAlteracao;
                    // Example: stored IDEMP 4 with idEmp null keeps 4; idEmp 7 writes 7.
                    duplicataEntity.IDEMP = idEmp ?? duplicataEntity.IDEMP;
                    // cnpj, numero and the other plain arguments overwrite whatever is stored,
                    // null included.
                    duplicataEntity.CNPJ = cnpj;
                    duplicataEntity.IDCLIENTE = idCliente;
                    duplicataEntity.NUMERO = numero;
                    duplicataEntity.ISIMPRESSO = isImpresso;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// A null dataCancel clears the cancellation date, whatever status is written.
        /// </summary>
        public void setDuplicataUpdateStatusDataCancel(int idDup, int idStatusDup, DateTime? dataCancel)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDup;
                    duplicataEntity.DATACANCEL = dataCancel;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Writes only the expected settlement date; DATAVENCIMENTO stays as stored.
        /// </summary>
        public void setDuplicataUpdateDataPrevBaixa(int idDup, DateTime dataPrevBaixa)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    duplicataEntity.DATAPREVBAIXA = dataPrevBaixa;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Soma somaValorDevolucao ao valor de devolução gravado (nulo conta como 0).
        /// </summary>
        public void updateDuplicataSomaValorDevolucaoByIdDup(int idDup, decimal somaValorDevolucao)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Example: stored null plus 15 stores 15, and a second call with 10 stores 25.
                    // A negative argument lowers the total. VALORLIQUIDO is not recalculated here.
                    duplicataEntity.VALORDEVOLUCAO = duplicataEntity.VALORDEVOLUCAO.GetValueOrDefault() + somaValorDevolucao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataValorDevolucaoByIdDup(int idDup, decimal valorDevolucao)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Replaces the stored devolução instead of adding to it as
                    // updateDuplicataSomaValorDevolucaoByIdDup does.
                    duplicataEntity.VALORDEVOLUCAO = valorDevolucao;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataIdNotaByIdDup(int idDup, int? idNota)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // A null idNota unlinks the duplicata from its nota.
                    duplicataEntity.IDNOTA = idNota;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataIsImpressoByIdDup(int idDup, bool isImpresso)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Single-row form of updateDuplicataIsImpressoByIdNota.
                    duplicataEntity.ISIMPRESSO = isImpresso;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Passa para idNotaNovo as duplicatas da nota idNotaAnterior que estão no status idStatusDup.
        /// </summary>
        public void updateDuplicataIdNotaByIdNotaStatusDup(int idNotaAnterior, int idStatusDup, int? idNotaNovo)
        {
            try
            {
                // ToList runs the query once before the loop, so the rows being changed do not
                // affect the enumeration. Rows whose IDNOTA is null never match. A null idNotaNovo
                // unlinks the chosen rows from any nota.
                foreach (DUPLICATA duplicataEntity in ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.Where(row => row.IDNOTA == idNotaAnterior && row.IDSTATUSDUP == idStatusDup).ToList())
                {
                    duplicataEntity.IDNOTA = idNotaNovo;
                }
                // Called even when no row matched; the save then has no changes of its own to
                // write.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Põe no status idStatusDupNovo as duplicatas da nota que não estão pendentes (status 0).
        /// </summary>
        public void updateDuplicataStatusByNotaNaoPendente(int idNota, int idStatusDupNovo)
        {
            try
            {
                // The filter is on the stored status, so rows already in status 0 are skipped.
                // Rows already in idStatusDupNovo are written again with the same value.
                foreach (DUPLICATA duplicataEntity in ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.Where(row => row.IDNOTA == idNota && row.IDSTATUSDUP != 0).ToList())
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDupNovo;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataStatusByListaIdDup(List<int> listaIdDup, int idStatusDup)
        {
            try
            {
                // The filter works on rows, so an id repeated in listaIdDup still updates its row
                // once. Ids with no matching row are ignored, and an empty list changes nothing.
                foreach (DUPLICATA duplicataEntity in ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.Where(row => listaIdDup.Contains(row.IDDUP)).ToList())
                {
                    duplicataEntity.IDSTATUSDUP = idStatusDup;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataIsImpressoByIdNota(int idNota, bool isImpresso)
        {
            try
            {
                // Every row of the nota is changed, whatever its status.
                foreach (DUPLICATA duplicataEntity in ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.Where(row => row.IDNOTA == idNota).ToList())
                {
                    duplicataEntity.ISIMPRESSO = isImpresso;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Depois de enviado o arquivo de remessa: as duplicatas da empresa e do caixa emitidas no
        /// período (limites inclusivos) que ainda não tinham sido enviadas (CNABSTATUS nulo ou 0)
        /// passam a CNABSTATUS 1 (enviada).
        /// </summary>
        public void updateDuplicataCnabStatusByArquivoEnviado(DateTime dataInicio, DateTime dataFim, int idCaixa, int idEmp)
        {
            try
            {
                // The date comparison includes the time of day. If dataFim is given at 00:00, a
                // duplicata issued at 10:00 on that same day is left out. Rows whose CNABSTATUS is
                // already 1, or any other non-zero value, are never touched, so a second call over
                // the same period changes nothing for them.
                foreach (DUPLICATA duplicataEntity in ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.Where(row => row.IDEMP == idEmp && row.IDCAIXA == idCaixa &&
                                                     row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim && (row.CNABSTATUS == null || row.CNABSTATUS == 0)).ToList())
                {
                    // 1 is written straight in; this is the only place in the file that sets
                    // CNABSTATUS to a fixed value.
                    duplicataEntity.CNABSTATUS = 1;
                }
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Dá à duplicata o status da sua duplicata de destino (DUPRELAC, origem = idDup) e devolve
        /// esse status. Sem destino, ou sem a duplicata, nada muda e devolve nulo.
        /// </summary>
        public int? updateDuplicataIdStatusDupByIdStatusDestino(int idDup)
        {
            try
            {
                // The cast to int? makes FirstOrDefault return null when there is no relation,
                // instead of 0, so a missing destino can be told apart from an id of 0. There is
                // no ordering, so when one origem has several relations, which destino is used
                // depends on the order the query returns.
                int? idDupDestino = ConexaoEntity.uNIPRODEntitiesModificacao.DUPRELAC.Where(row => row.IDDUPORIGEM == idDup).Select(row => (int?)row.IDDUPDESTINO).FirstOrDefault();
                if (idDupDestino == null)
                    return null;

                // The destino is read straight from the context rather than through
                // getDuplicataEntityParaEdicao, because only its status is needed.
                DUPLICATA destinoEntity = ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDupDestino);
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                // A relation that points to a deleted destino ends the same way as having no
                // relation: nothing is saved and null is returned.
                if (destinoEntity == null || duplicataEntity == null)
                    return null;

                // Example: destino in status 3 puts the origem in status 3, saves, and the method
                // returns 3.
                duplicataEntity.IDSTATUSDUP = destinoEntity.IDSTATUSDUP;
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                // Returns the value just copied, read back from the saved entity.
                return duplicataEntity.IDSTATUSDUP;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataValorJurosByIdDup(int idDup, decimal valorJuros)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Overwrites juros only; VALORLIQUIDO keeps its old value until
                    // setDuplicataUpdateValorLiquido runs.
                    duplicataEntity.VALORJUROS = valorJuros;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataDataBaixaByIdDup(int idDup, DateTime? dataBaixa)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // A null dataBaixa clears the settlement date without changing the status or
                    // VALORBAIXA.
                    duplicataEntity.DATABAIXA = dataBaixa;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataNumeroByIdDup(int idDup, string numero)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Numero is written as given, with no check for another duplicata already
                    // using the same number.
                    duplicataEntity.NUMERO = numero;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataValorCreditoByIdDup(int idDup, decimal valorCredito)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // VALORCREDITO is not one of the parts summed by
                    // setDuplicataUpdateValorLiquido, so changing it never changes the net value.
                    duplicataEntity.VALORCREDITO = valorCredito;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataCnabStatusByIdDup(int idDup, short cnabStatus)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Non-null counterpart of setDuplicataUpdateCnabStatus; this form cannot clear
                    // the column.
                    duplicataEntity.CNABSTATUS = cnabStatus;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public void updateDuplicataValorDescontoByIdDup(int idDup, decimal valorDesconto)
        {
            try
            {
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                if (duplicataEntity != null)
                {
                    // Overwrites the discount; like the juros setter, it leaves VALORLIQUIDO to be
                    // recalculated separately.
                    duplicataEntity.VALORDESCONTO = valorDesconto;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
