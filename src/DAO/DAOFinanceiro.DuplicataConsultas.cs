/*
 * Queries duplicatas through the read context. Each method builds an IQueryable filter over
 * DUPLICATA and passes it to getDuplicataByLista, which runs it and maps each row through
 * getDuplicataByPK; only the key lookup calls getDuplicataByPK directly. The Query Join group
 * matches a duplicata linked to any of several documents, and a null id switches off its test. The
 * other filters cover customer, company, status flags, date ranges, id lists and the DUPRELAC
 * links. Public methods pass failures through Excecao.lancarExcecao and throw what it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Query Join

        /// <summary>
        /// As duplicatas ligadas ao orçamento, ao pedido ou à nota dados. Um id nulo não filtra
        /// nada; com os três nulos a lista vem vazia.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcIdPedIdNota(int? idOrc, int? idPed, int? idNota)
        {
            try
            {
                // The tests are joined by OR, so the result is the union of the matches. Example:
                // idOrc 10, idPed null and idNota 7 return duplicatas with IDORC 10 or IDNOTA 7.
                // The != null guard stops a null argument from matching rows whose column is also
                // null, which a bare comparison of two nullable values would do under C# null
                // semantics.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row =>
                    (idOrc != null && row.IDORC == idOrc) ||
                    (idPed != null && row.IDPED == idPed) ||
                    (idNota != null && row.IDNOTA == idNota)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O mesmo, com a nota de compra.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcIdPedIdNotaIdCompra(int? idOrc, int? idPed, int? idNota, int? idNotaCompra)
        {
            try
            {
                // idNotaCompra adds one more OR branch, so passing it as null gives the same
                // result as the three-id version.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row =>
                    (idOrc != null && row.IDORC == idOrc) ||
                    (idPed != null && row.IDPED == idPed) ||
                    (idNota != null && row.IDNOTA == idNota) ||
                    (idNotaCompra != null && row.IDNOTACOMPRA == idNotaCompra)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O mesmo, com a nota de compra e o CTRC recebido.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcIdPedIdNotaIdCompraIdCTRC(int? idOrc, int? idPed, int? idNota, int? idNotaCompra, int? idCTRC)
        {
            try
            {
                // idCTRC is tested against IDCTRC, not against IDCTRCEMITIDO.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row =>
                    (idOrc != null && row.IDORC == idOrc) ||
                    (idPed != null && row.IDPED == idPed) ||
                    (idNota != null && row.IDNOTA == idNota) ||
                    (idNotaCompra != null && row.IDNOTACOMPRA == idNotaCompra) ||
                    (idCTRC != null && row.IDCTRC == idCTRC)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O mesmo, com a nota de compra e o CTRC emitido.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcIdPedIdNotaIdCompraidCTRCEmitido(int? idOrc, int? idPed, int? idNota, int? idNotaCompra, int? idCTRCEmitido)
        {
            try
            {
                // This is like the previous method but tests IDCTRCEMITIDO. A duplicata tied to
                // both kinds of CTRC matches here only through its emitted column.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row =>
                    (idOrc != null && row.IDORC == idOrc) ||
                    (idPed != null && row.IDPED == idPed) ||
                    (idNota != null && row.IDNOTA == idNota) ||
                    (idNotaCompra != null && row.IDNOTACOMPRA == idNotaCompra) ||
                    (idCTRCEmitido != null && row.IDCTRCEMITIDO == idCTRCEmitido)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// O mesmo, com a nota de compra, o CTRC recebido e o CTRC emitido.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcIdPedIdNotaIdCompraIdCTRCidCTRCEmitido(int? idOrc, int? idPed, int? idNota, int? idNotaCompra, int? idCTRC, int? idCTRCEmitido)
        {
            try
            {
                // A duplicata that matches several of the six ids still appears once, because the
                // filter runs over DUPLICATA rows and no join can repeat them.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row =>
                    (idOrc != null && row.IDORC == idOrc) ||
                    (idPed != null && row.IDPED == idPed) ||
                    (idNota != null && row.IDNOTA == idNota) ||
                    (idNotaCompra != null && row.IDNOTACOMPRA == idNotaCompra) ||
                    (idCTRC != null && row.IDCTRC == idCTRC) ||
                    (idCTRCEmitido != null && row.IDCTRCEMITIDO == idCTRCEmitido)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #region Duplicata

        /// <summary>
        /// Executa a consulta e copia cada duplicata para BD_Duplicata.
        /// </summary>
        private List<BD_Duplicata> getDuplicataByLista(IQueryable<DUPLICATA> listaDuplicataEntity)
        {
            // There is no try/catch because every public caller wraps this call. ToList executes
            // the caller's query in the database, and the mapping then runs in memory.
            List<BD_Duplicata> listaDuplicata = new List<BD_Duplicata>();
            foreach (DUPLICATA duplicataEntity in listaDuplicataEntity.ToList())
            {
                listaDuplicata.Add(getDuplicataByPK(duplicataEntity));
            }
            return listaDuplicata;
        }

        public BD_Duplicata getDuplicataByIdDup(int idDup)
        {
            try
            {
                // FirstOrDefault gives null for an unknown id, and that null goes straight to
                // getDuplicataByPK.
                DUPLICATA duplicataEntity = ConexaoEntity.uNIPRODEntities.DUPLICATA.FirstOrDefault(row => row.IDDUP == idDup);
                return getDuplicataByPK(duplicataEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByIdDupAdiantamento(int idDupAdiantamento)
        {
            try
            {
                // This returns the duplicatas whose IDDUPADIANTAMENTO points to the given
                // duplicata, or an empty list if there are none.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDDUPADIANTAMENTO == idDupAdiantamento));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByIdCliente(int idCliente)
        {
            try
            {
                // The result spans all companies and both receivable and payable duplicatas, since
                // ISRECEBIMENTO is not filtered; no ordering is applied.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDCLIENTE == idCliente));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas do cliente na empresa cujo status gerou crédito (DUPSTATUS.ISCREDITOGERADO).
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdClienteCredito(int idCliente, int idEmp)
        {
            try
            {
                // ISCREDITOGERADO is read through the DUPSTATUS navigation, so the database joins
                // the status table in the same query.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDCLIENTE == idCliente && row.IDEMP == idEmp && row.DUPSTATUS.ISCREDITOGERADO));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas da empresa emitidas de 60 dias atrás (desde o início do dia) em diante.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByUltimo60Dias(int idEmp)
        {
            try
            {
                // Today is midnight of the current day, so the cutoff includes the whole day sixty
                // days back. It is computed outside the lambda so the query takes it as a fixed
                // parameter.
                DateTime dataInicio = DateTime.Today.AddDays(-60);
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDEMP == idEmp && row.DATAEMISSAO >= dataInicio));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByClienteEmpTipoDup(int idCliente, int idEmp, int idTipoDup)
        {
            try
            {
                // All three ids must match, so duplicatas of other types for the same customer and
                // company are left out.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDCLIENTE == idCliente && row.IDEMP == idEmp && row.IDTIPODUP == idTipoDup));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByClienteEmpTipoDupNumero(int idCliente, int idEmp, int idTipoDup, string numero)
        {
            try
            {
                // NUMERO is compared by exact equality, so the number must be passed in the same
                // form in which it is stored.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDCLIENTE == idCliente && row.IDEMP == idEmp && row.IDTIPODUP == idTipoDup && row.NUMERO == numero));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas da nota cujo status não é de cancelamento (sem status também conta como
        /// válida).
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdNotaValidas(int idNota)
        {
            try
            {
                // The != true form keeps every row whose flag is not exactly true, including an
                // unset one. The == false form would drop an unset flag.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDNOTA == idNota && row.DUPSTATUS.RELCANCELADO != true));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas do orçamento cujo status não é de cancelamento.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByIdOrcValidas(int idOrc)
        {
            try
            {
                // This applies the same validity rule as getDuplicataByIdNotaValidas, but to
                // IDORC.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDORC == idOrc && row.DUPSTATUS.RELCANCELADO != true));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas de origem da relação DUPRELAC cujo destino é idDupDestino.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByDupRelacDestino(int idDupDestino)
        {
            try
            {
                // This takes two round trips: the origin ids are loaded first, then Contains turns
                // the list into an IN filter on DUPLICATA. An empty id list gives an empty result.
                List<int> listaIdDup = ConexaoEntity.uNIPRODEntities.DUPRELAC.Where(row => row.IDDUPDESTINO == idDupDestino).Select(row => row.IDDUPORIGEM).ToList();
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => listaIdDup.Contains(row.IDDUP)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas de destino da relação DUPRELAC cuja origem é idDupOrigem.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByDupRelacOrigem(int idDupOrigem)
        {
            try
            {
                // This mirrors the destination lookup: here IDDUPORIGEM is the filter and
                // IDDUPDESTINO is the selected column.
                List<int> listaIdDup = ConexaoEntity.uNIPRODEntities.DUPRELAC.Where(row => row.IDDUPORIGEM == idDupOrigem).Select(row => row.IDDUPDESTINO).ToList();
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => listaIdDup.Contains(row.IDDUP)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Emissão e baixa dentro dos dois períodos (limites inclusivos), a receber ou a pagar.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByDataEmissaoBaixaReceb(DateTime dataEmiInicio, DateTime dataEmiFim, DateTime dataBaixaInicio, DateTime dataBaixaFim, bool isRecebimento)
        {
            try
            {
                // A duplicata with no DATABAIXA fails both settlement comparisons and is never
                // returned, so only settled duplicatas qualify. The bounds are compared as given,
                // so an end value at midnight leaves out rows later on that same day when the
                // column carries a time.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row =>
                    row.DATAEMISSAO >= dataEmiInicio && row.DATAEMISSAO <= dataEmiFim &&
                    row.DATABAIXA >= dataBaixaInicio && row.DATABAIXA <= dataBaixaFim &&
                    row.ISRECEBIMENTO == isRecebimento));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// As duplicatas dos orçamentos da lista já baixadas: com data de baixa e status que não é
        /// de cancelamento.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByListaIdOrcBaixadas(List<int?> listaIdOrc)
        {
            try
            {
                // Contains becomes an IN filter over IDORC. DATABAIXA != null limits the result to
                // settled duplicatas, and the RELCANCELADO test follows the same rule as the
                // note-based query.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => listaIdOrc.Contains(row.IDORC) && row.DATABAIXA != null && row.DUPSTATUS.RELCANCELADO != true));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByListaIdOrcStatus(List<int?> listaIdOrc, int idStatusDup)
        {
            try
            {
                // The status must match exactly; unlike the settled query, no DATABAIXA or
                // cancellation test is applied.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => listaIdOrc.Contains(row.IDORC) && row.IDSTATUSDUP == idStatusDup));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Duplicatas a receber da empresa, emitidas até dataFim, ainda não enviadas ao banco
        /// (CNABSTATUS nulo ou 0) e com status que permite baixa.
        /// </summary>
        public List<BD_Duplicata> getDuplicataByNaoEnviadasBanco(DateTime dataFim, int idEmp)
        {
            try
            {
                // CNABSTATUS null and 0 are tested separately because a null column never equals 0
                // in SQL. ISPODEBAIXAR is read through the DUPSTATUS navigation. The dataFim bound
                // is inclusive, and there is no lower date limit.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row =>
                    row.IDEMP == idEmp && row.ISRECEBIMENTO == true && row.DATAEMISSAO <= dataFim &&
                    (row.CNABSTATUS == null || row.CNABSTATUS == 0) && row.DUPSTATUS.ISPODEBAIXAR));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByListaIdNota(List<int?> listaIdNota)
        {
            try
            {
                // The nullable note ids are matched against IDNOTA by an IN filter. No validity
                // test is applied, so duplicatas whose status has RELCANCELADO set come back too.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => listaIdNota.Contains(row.IDNOTA)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByListIdDup(List<int> listaIdDup)
        {
            try
            {
                // Ids not present in DUPLICATA are simply absent from the result, and the order
                // follows the database rather than the list.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => listaIdDup.Contains(row.IDDUP)));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        public List<BD_Duplicata> getDuplicataByIdCTRC(int idCTRC)
        {
            try
            {
                // Only IDCTRC is tested, not IDCTRCEMITIDO.
                return getDuplicataByLista(ConexaoEntity.uNIPRODEntities.DUPLICATA.Where(row => row.IDCTRC == idCTRC));
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion
    }
}
