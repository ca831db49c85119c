/*
 * Inserts, deletes and reads DUPLICATA rows through the entity contexts held by ConexaoEntity. The
 * three shorter insertDuplicata overloads each forward to the full one, filling the slots they
 * lack with null (purchase note, CTRC, issued CTRC) and always passing 0 as the credit value. The
 * full overload builds a single entity and saves it at once through the modification context, and
 * deletion removes a row through that same context. The scalar queries read from uNIPRODEntities
 * instead, and the two max-number lookups by note share one private query that lists the matching
 * NUMEROs and then parse them as int or long. Writes rethrow failures through
 * Excecao.lancarExcecaoInnerException, reads through Excecao.lancarExcecao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata - Insert

        /// <summary>
        /// Sem nota de compra, CTRC, CTRC emitido nem crédito.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota,
            string textoImpresso, DateTime dataCriacao, DateTime dataVencimento, DateTime dataEmissao,
            DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel,
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros,
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta,
            decimal valorAdiantamento, decimal valorDevolucao, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin,
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao, string usuarioCriacao, DateTime dataAlteracao, string cnpj,
            bool isCartaCobranca, int idStatusCobranca, int? idEmp)
        {
            // Forwards by position: null for idNotaCompra and idCTRC, 0 in the valorCredito slot
            // between valorDevolucao and percJurosDia, and null for idCTRCEmitido at the end.
            // Those three neighbouring arguments are all decimal, so a shifted argument here would
            // still compile and would store a value in the wrong column.
            insertDuplicata(idDup, numero, barrasNumero, barrasCodigo, barrasDigitavel,
                cnabNumero, isRecebimento, idStatusDup, idOrc, idPed, idNota,
                null, null, textoImpresso, dataCriacao, dataVencimento,
                dataEmissao, dataBaixa, dataPrevBaixa, dataCancel,
                valorBruto, valorLiquido, valorBaixa, valorJuros,
                valorDesconto, valorDespesasAcessorias, valorMulta,
                valorAdiantamento, valorDevolucao, 0, percJurosDia,
                idCliente, idCaixa, idTipoDup, idDupAdiantamento, idNatFin,
                idTiporec, isImpresso, statusExtrato, informacaoAdd, cnabStatus,
                usuarioAlteracao, usuarioCriacao, dataAlteracao, cnpj,
                isCartaCobranca, idStatusCobranca, idEmp, null);
        }

        /// <summary>
        /// Com nota de compra e CTRC; sem CTRC emitido nem crédito.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota,
            int? idNotaCompra, int? idCTRC, string textoImpresso, DateTime dataCriacao, DateTime dataVencimento,
            DateTime dataEmissao, DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel,
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros,
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta,
            decimal valorAdiantamento, decimal valorDevolucao, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin,
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao, string usuarioCriacao, DateTime dataAlteracao, string cnpj,
            bool isCartaCobranca, int idStatusCobranca, int? idEmp)
        {
            // Same forwarding, but the caller's idNotaCompra and idCTRC go through unchanged; only
            // valorCredito (0) and idCTRCEmitido (null) are filled in.
            insertDuplicata(idDup, numero, barrasNumero, barrasCodigo, barrasDigitavel,
                cnabNumero, isRecebimento, idStatusDup, idOrc, idPed, idNota,
                idNotaCompra, idCTRC, textoImpresso, dataCriacao, dataVencimento,
                dataEmissao, dataBaixa, dataPrevBaixa, dataCancel,
                valorBruto, valorLiquido, valorBaixa, valorJuros,
                valorDesconto, valorDespesasAcessorias, valorMulta,
                valorAdiantamento, valorDevolucao, 0, percJurosDia,
                idCliente, idCaixa, idTipoDup, idDupAdiantamento, idNatFin,
                idTiporec, isImpresso, statusExtrato, informacaoAdd, cnabStatus,
                usuarioAlteracao, usuarioCriacao, dataAlteracao, cnpj,
                isCartaCobranca, idStatusCobranca, idEmp, null);
        }

        /// <summary>
        /// Com nota de compra, CTRC e CTRC emitido; sem crédito.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota,
            int? idNotaCompra, int? idCTRC, string textoImpresso, DateTime dataCriacao, DateTime dataVencimento,
            DateTime dataEmissao, DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel,
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros,
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta,
            decimal valorAdiantamento, decimal valorDevolucao, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin,
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao, string usuarioCriacao, DateTime dataAlteracao, string cnpj,
            bool isCartaCobranca, int idStatusCobranca, int? idEmp, int? idCTRCEmitido)
        {
            // Here only valorCredito is fixed, at 0; every other argument, idCTRCEmitido included,
            // passes straight through, so no overload of this group can store a credit other than
            // 0.
            insertDuplicata(idDup, numero, barrasNumero, barrasCodigo, barrasDigitavel,
                cnabNumero, isRecebimento, idStatusDup, idOrc, idPed, idNota,
                idNotaCompra, idCTRC, textoImpresso, dataCriacao, dataVencimento,
                dataEmissao, dataBaixa, dataPrevBaixa, dataCancel,
                valorBruto, valorLiquido, valorBaixa, valorJuros,
                valorDesconto, valorDespesasAcessorias, valorMulta,
                valorAdiantamento, valorDevolucao, 0, percJurosDia,
                idCliente, idCaixa, idTipoDup, idDupAdiantamento, idNatFin,
                idTiporec, isImpresso, statusExtrato, informacaoAdd, cnabStatus,
                usuarioAlteracao, usuarioCriacao, dataAlteracao, cnpj,
                isCartaCobranca, idStatusCobranca, idEmp, idCTRCEmitido);
        }

        /// <summary>
        /// Grava a duplicata com todos os campos; as sobrecargas acima chegam aqui com os que não
        /// recebem nulos (VALORCREDITO 0). IDDUP é o idDup recebido.
        /// </summary>
        public void insertDuplicata(
            int idDup, string numero, string barrasNumero, string barrasCodigo, string barrasDigitavel,
            string cnabNumero, bool isRecebimento, int idStatusDup, int? idOrc, int? idPed, int? idNota,
            int? idNotaCompra, int? idCTRC, string textoImpresso, DateTime dataCriacao, DateTime dataVencimento,
            DateTime dataEmissao, DateTime? dataBaixa, DateTime dataPrevBaixa, DateTime? dataCancel,
            decimal valorBruto, decimal valorLiquido, decimal valorBaixa, decimal valorJuros,
            decimal valorDesconto, decimal valorDespesasAcessorias, decimal valorMulta,
            decimal valorAdiantamento, decimal valorDevolucao, decimal valorCredito, decimal percJurosDia,
            int? idCliente, int? idCaixa, int idTipoDup, int? idDupAdiantamento, int? idNatFin,
            int? idTiporec, bool isImpresso, short? statusExtrato, string informacaoAdd, short? cnabStatus,
            string usuarioAlteracao,
            string usuarioCriacao, DateTime dataAlteracao, string cnpj, bool isCartaCobranca,
            int idStatusCobranca, int? idEmp, int? idCTRCEmitido)
        {
            // The whole build-and-save sits in one try, so an error from the entity setup or from
            // SaveChanges leaves through the same rethrow below.
            try
            {
                // IDDUP comes from the caller, not from the database, so the caller must supply a
                // key that is not already in use. IDEMP takes idEmp.GetValueOrDefault(), so a null
                // company is stored as 0 rather than as null. Every other nullable argument is
                // stored exactly as given.
                DUPLICATA duplicataEntity = new DUPLICATA
                {
                    IDDUP = idDup,
                    IDEMP = idEmp.GetValueOrDefault(),
                    NUMERO = numero,
                    BARRASNUMERO = barrasNumero,
                    BARRASCODIGO = barrasCodigo,
                    BARRASDIGITAVEL = barrasDigitavel,
                    CNABNUMERO = cnabNumero,
                    ISRECEBIMENTO = isRecebimento,
                    IDSTATUSDUP = idStatusDup,
                    IDORC = idOrc,
                    IDPED = idPed,
                    IDNOTA = idNota,
                    IDNOTACOMPRA = idNotaCompra,
                    IDCTRC = idCTRC,
                    IDCTRCEMITIDO = idCTRCEmitido,
                    TEXTOIMPRESSO = textoImpresso,
                    DATACRIACAO = dataCriacao,
                    DATAVENCIMENTO = dataVencimento,
                    DATAEMISSAO = dataEmissao,
                    DATABAIXA = dataBaixa,
                    DATAPREVBAIXA = dataPrevBaixa,
                    DATACANCEL = dataCancel,
                    VALORBRUTO = valorBruto,
                    VALORLIQUIDO = valorLiquido,
                    VALORBAIXA = valorBaixa,
                    VALORJUROS = valorJuros,
                    VALORDESCONTO = valorDesconto,
                    VALORDESPESASACESSORIAS = valorDespesasAcessorias,
                    VALORMULTA = valorMulta,
                    VALORADIANTAMENTO = valorAdiantamento,
                    VALORDEVOLUCAO = valorDevolucao,
                    VALORCREDITO = valorCredito,
                    PERCJUROSDIA = percJurosDia,
                    IDCLIENTE = idCliente,
                    IDCAIXA = idCaixa,
                    IDTIPODUP = idTipoDup,
                    IDDUPADIANTAMENTO = idDupAdiantamento,
                    IDNATFIN = idNatFin,
                    IDTIPOREC = idTiporec,
                    ISIMPRESSO = isImpresso,
                    STATUSEXTRATO = statusExtrato,
                    INFORMACAOADD = informacaoAdd,
                    CNABSTATUS = cnabStatus,
                    USUARIOALTERACAO = usuarioAlteracao,
                    USUARIOCRIACAO = usuarioCriacao,
                    DATAALTERACAO = dataAlteracao,
                    CNPJ = cnpj,
                    ISCARTACOBRANCA = isCartaCobranca,
                    IDSTATUSCOBRANCA = idStatusCobranca
                };
                // The new entity is added to the modification context, the same one
                // deleteDuplicataByIdDup uses, and not to uNIPRODEntities, which the queries in
                // this file read from.
                ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.Add(duplicataEntity);
                // Saving right after Add writes the row at once. Because SaveChanges covers the
                // whole context, any other pending changes in uNIPRODEntitiesModificacao are
                // written in the same call.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                // Any failure is passed to Excecao.lancarExcecaoInnerException, and whatever that
                // returns is thrown to the caller.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Duplicata - Delete

        /// <summary>
        /// Apaga a duplicata; se não existe, nada acontece.
        /// </summary>
        public void deleteDuplicataByIdDup(int idDup)
        {
            try
            {
                // The row is fetched through getDuplicataEntityParaEdicao, and the result is
                // removed from the modification context.
                DUPLICATA duplicataEntity = getDuplicataEntityParaEdicao(idDup);
                // When no duplicata has this idDup, neither Remove nor SaveChanges runs, so
                // deleting a missing or already deleted id does nothing and raises no error.
                if (duplicataEntity != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.DUPLICATA.Remove(duplicataEntity);
                    // SaveChanges runs only inside the branch, so the delete is written at once
                    // and a no-op delete does not flush other pending changes in the context.
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // As with the insert, failures go out through lancarExcecaoInnerException, and
                // whatever it returns is thrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region Duplicata - Scalar

        /// <summary>
        /// Os NUMEROs das duplicatas da empresa, do cliente e do tipo que começam pelo número da nota.
        /// </summary>
        private List<string> getDuplicataNumerosByNumeroNota(int idEmp, int idCliente, int idTipoDup, string numeroNota)
        {
            // A row matches only if company, client and type all match and NUMERO begins with
            // numeroNota. For note "12", the values "12", "121" and "12-1" all match, and so does
            // "123", which belongs to note "123". The whole list is loaded into memory, because
            // the numeric parsing in the callers runs there.
            return ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDEMP == idEmp && row.IDCLIENTE == idCliente && row.IDTIPODUP == idTipoDup && row.NUMERO.StartsWith(numeroNota))
                                                          .Select(row => row.NUMERO).ToList();
        }

        /// <summary>
        /// O maior NUMERO (lido como número) das duplicatas da empresa, do cliente e do tipo que
        /// começam pelo número da nota; NUMEROs que não são números inteiros não contam. Nulo quando
        /// não há nenhum.
        /// </summary>
        public int? scalarDuplicataMaxNumeroByNumeroNota(int idEmp, int idCliente, int idTipoDup, string numeroNota)
        {
            try
            {
                // Each NUMERO is turned into int? by TryParse, and text that is not an integer
                // becomes null. Max over int? skips nulls and returns null for an empty list or an
                // all-null one. For example, "12", "121" and "12-1" give 12, 121 and null, so the
                // result is 121. Values above int.MaxValue also parse to null, which is why the
                // long variant below exists.
                return getDuplicataNumerosByNumeroNota(idEmp, idCliente, idTipoDup, numeroNota)
                           .Select(numero => { int valor; return int.TryParse(numero, out valor) ? (int?)valor : null; }).Max();
            }
            catch (Exception ex)
            {
                // Read failures go through Excecao.lancarExcecao, not the inner-exception variant
                // the write methods use.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O mesmo, para números que passam do int.
        /// </summary>
        public long? scalarDuplicataMaxNumeroByNumeroNotaLong(int idEmp, int idCliente, int idTipoDup, string numeroNota)
        {
            try
            {
                // Same pipeline with long. "1234567890123" is dropped by the int version but gives
                // 1234567890123 here; non-integer text still maps to null and is skipped by Max.
                return getDuplicataNumerosByNumeroNota(idEmp, idCliente, idTipoDup, numeroNota)
                           .Select(numero => { long valor; return long.TryParse(numero, out valor) ? (long?)valor : null; }).Max();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Counts how many duplicatas reference the given purchase note; the result is 0 when none
        /// do.
        /// </summary>
        public int scalarDuplicataCountByIdNotaCompra(int idNotaCompra)
        {
            try
            {
                // Count runs as a query against uNIPRODEntities, so no rows are loaded into
                // memory.
                return ConexaoEntity.uNIPRODEntities.DUPLICATA.Count(row => row.IDNOTACOMPRA == idNotaCompra);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Nulo quando a duplicata não existe ou não tem desconto gravado.
        /// </summary>
        public decimal? scalarDuplicataValorDescontoByIdDup(int idDup)
        {
            try
            {
                // Takes VALORDESCONTO from the first row whose IDDUP matches; FirstOrDefault
                // decides the result when no row matches.
                return ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDDUP == idDup).Select(row => row.VALORDESCONTO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Reads VALORLIQUIDO for the given IDDUP, the same way scalarDuplicataValorDescontoByIdDup
        /// reads VALORDESCONTO, from the same read context.
        /// </summary>
        public decimal? scalarDuplicataValorLiquidoByIdDup(int idDup)
        {
            try
            {
                return ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDDUP == idDup).Select(row => row.VALORLIQUIDO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O maior NUMERO das duplicatas a receber (venda) da empresa, comparado como número
        /// (primeiro o comprimento, depois o texto). Nulo quando não há nenhuma.
        /// </summary>
        public string scalarDuplicataMaxNumeroByIdEmpVenda(int idEmp)
        {
            try
            {
                // Only receivable rows (ISRECEBIMENTO true) with a non-null NUMERO count, so
                // Length is never taken on null. Sorting by length first and then by text gives
                // numeric order for plain digit strings: "100" beats "99" because it is longer,
                // and "120" beats "119" on text. The result is the raw string, not a parsed
                // number.
                return ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDEMP == idEmp && row.ISRECEBIMENTO == true && row.NUMERO != null)
                                                              .OrderByDescending(row => row.NUMERO.Length).ThenByDescending(row => row.NUMERO)
                                                              .Select(row => row.NUMERO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O maior NUMERO das duplicatas da empresa com o tipo e o sentido (receber/pagar) dados,
        /// comparado como número. Nulo quando não há nenhuma.
        /// </summary>
        public string scalarDuplicataMaxNumeroByEmpTipoDupRecebimento(int idEmp, int idTipoDup, bool isRecebimento)
        {
            try
            {
                // Same length-then-text ordering as the sale lookup above, but the caller picks
                // the type and the direction: isRecebimento true selects receivables and false
                // selects payables. Rows with a null NUMERO are left out, and the method returns
                // null when nothing matches.
                return ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDEMP == idEmp && row.IDTIPODUP == idTipoDup && row.ISRECEBIMENTO == isRecebimento && row.NUMERO != null)
                                                              .OrderByDescending(row => row.NUMERO.Length).ThenByDescending(row => row.NUMERO)
                                                              .Select(row => row.NUMERO).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
