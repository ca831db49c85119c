/*
 * Reads DUPLICATAINAD rows in two ways. getDuplicataInadByIdCliente loads all of a client's rows
 * and copies each into a BD_DuplicataInad through getDuplicataInadByPK. The two scalar methods run
 * their filter and sum inside the database and return only the total. Every method reads through
 * the shared ConexaoEntity.uNIPRODEntities context. Any exception is passed to
 * Excecao.lancarExcecao, and whatever that returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOFinanceiro
    {
        #region Duplicata Inadimplente

        /// <summary>
        /// Copia a duplicata inadimplente do banco, campo a campo, para BD_DuplicataInad (que não
        /// tem IDEMP nem IDCTRCEMITIDO). Null entra, null sai.
        /// </summary>
        private BD_DuplicataInad getDuplicataInadByPK(DUPLICATAINAD duplicataInadEntity)
        {
            try
            {
                BD_DuplicataInad duplicataInad = null;
                if (duplicataInadEntity != null)
                {
                    // The copy is done field by field, so a column added to DUPLICATAINAD reaches
                    // callers of this class only if it is also added to BD_DuplicataInad and
                    // assigned here.
                    duplicataInad = new BD_DuplicataInad()
                    {
                        IDDUP = duplicataInadEntity.IDDUP,
                        NUMERO = duplicataInadEntity.NUMERO,
                        BARRASNUMERO = duplicataInadEntity.BARRASNUMERO,
                        BARRASCODIGO = duplicataInadEntity.BARRASCODIGO,
                        BARRASDIGITAVEL = duplicataInadEntity.BARRASDIGITAVEL,
                        CNABNUMERO = duplicataInadEntity.CNABNUMERO,
                        ISRECEBIMENTO = duplicataInadEntity.ISRECEBIMENTO,
                        IDSTATUSDUP = duplicataInadEntity.IDSTATUSDUP,
                        IDORC = duplicataInadEntity.IDORC,
                        IDPED = duplicataInadEntity.IDPED,
                        IDNOTA = duplicataInadEntity.IDNOTA,
                        TEXTOIMPRESSO = duplicataInadEntity.TEXTOIMPRESSO,
                        DATACRIACAO = duplicataInadEntity.DATACRIACAO,
                        DATAVENCIMENTO = duplicataInadEntity.DATAVENCIMENTO,
                        DATAEMISSAO = duplicataInadEntity.DATAEMISSAO,
                        DATABAIXA = duplicataInadEntity.DATABAIXA,
                        DATAPREVBAIXA = duplicataInadEntity.DATAPREVBAIXA,
                        DATACANCEL = duplicataInadEntity.DATACANCEL,
                        VALORBRUTO = duplicataInadEntity.VALORBRUTO,
                        VALORLIQUIDO = duplicataInadEntity.VALORLIQUIDO,
                        VALORBAIXA = duplicataInadEntity.VALORBAIXA,
                        VALORJUROS = duplicataInadEntity.VALORJUROS,
                        VALORDESCONTO = duplicataInadEntity.VALORDESCONTO,
                        VALORDESPESASACESSORIAS = duplicataInadEntity.VALORDESPESASACESSORIAS,
                        VALORMULTA = duplicataInadEntity.VALORMULTA,
                        VALORADIANTAMENTO = duplicataInadEntity.VALORADIANTAMENTO,
                        VALORDEVOLUCAO = duplicataInadEntity.VALORDEVOLUCAO,
                        VALORCREDITO = duplicataInadEntity.VALORCREDITO,
                        PERCJUROSDIA = duplicataInadEntity.PERCJUROSDIA,
                        IDCLIENTE = duplicataInadEntity.IDCLIENTE,
                        IDCAIXA = duplicataInadEntity.IDCAIXA,
                        IDTIPODUP = duplicataInadEntity.IDTIPODUP,
                        IDDUPADIANTAMENTO = duplicataInadEntity.IDDUPADIANTAMENTO,
                        IDNATFIN = duplicataInadEntity.IDNATFIN,
                        IDTIPOREC = duplicataInadEntity.IDTIPOREC,
                        ISIMPRESSO = duplicataInadEntity.ISIMPRESSO,
                        STATUSEXTRATO = duplicataInadEntity.STATUSEXTRATO,
                        INFORMACAOADD = duplicataInadEntity.INFORMACAOADD,
                        CNABSTATUS = duplicataInadEntity.CNABSTATUS,
                        USUARIOALTERACAO = duplicataInadEntity.USUARIOALTERACAO,
                        USUARIOCRIACAO = duplicataInadEntity.USUARIOCRIACAO,
                        DATAALTERACAO = duplicataInadEntity.DATAALTERACAO,
                        CNPJ = duplicataInadEntity.CNPJ,
                        ISCARTACOBRANCA = duplicataInadEntity.ISCARTACOBRANCA,
                        IDSTATUSCOBRANCA = duplicataInadEntity.IDSTATUSCOBRANCA
                    };
                }
                // Only the catch can interrupt this method, so a non-null input always yields a
                // filled object.
                return duplicataInad;
            }
            catch (Exception ex)
            {
                // A failure while reading the entity's properties surfaces here. It is rethrown as
                // the object built by Excecao.lancarExcecao, not as the original exception.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// Returns every duplicata of the client with no filter on status, on ISRECEBIMENTO or on
        /// company. Paid, cancelled and payable rows are included alongside the overdue ones.
        /// </summary>
        public List<BD_DuplicataInad> getDuplicataInadByIdCliente(int idCliente)
        {
            try
            {
                List<BD_DuplicataInad> listaDuplicataInad = new List<BD_DuplicataInad>();
                // ToList runs the query before the loop, so the copying happens in memory over
                // loaded entities and is not translated to SQL. Rows with the same DATAVENCIMENTO
                // have no second sort key, so their relative order is whatever the database
                // returns.
                foreach (DUPLICATAINAD duplicataInadEntity in ConexaoEntity.uNIPRODEntities.DUPLICATAINAD.Where(row => row.IDCLIENTE == idCliente).OrderBy(row => row.DATAVENCIMENTO).ToList())
                {
                    // Each element comes from a real row, so getDuplicataInadByPK never gets null
                    // here and the list holds no null entries. A client with no rows gives an
                    // empty list, not null.
                    listaDuplicataInad.Add(getDuplicataInadByPK(duplicataInadEntity));
                }
                // The list keeps the due-date order of the query.
                return listaDuplicataInad;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }

        #region Scalar

        /// <summary>
        /// Soma do VALORBRUTO das duplicatas inadimplentes no status, só das empresas da lista
        /// (filtro feito na consulta). Sem linha para somar devolve null.
        /// </summary>
        public decimal? scalarDuplicataInadSumValorBruto(int idStatusDup, List<int?> listaIdEmpresa)
        {
            try
            {
                // listaIdEmpresa.Contains is translated into an IN list in the SQL. The cast of
                // row.IDEMP to int? makes its type match the element type of the list. An empty
                // list matches no row, which leads to the null result.
                return ConexaoEntity.uNIPRODEntities.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && listaIdEmpresa.Contains((int?)row.IDEMP))
                    .Sum(row => row.VALORBRUTO);
            }
            catch (Exception ex)
            {
                // As in the other read methods, the exception goes through Excecao.lancarExcecao,
                // not the InnerException variant used by the update methods.
                throw Excecao.lancarExcecao(ex);
            }
        }

        /// <summary>
        /// A mesma soma, só das duplicatas de clientes do vendedor (CLIENTE.IDVEN).
        /// </summary>
        public decimal? scalarDuplicataInadSumValorBrutoVen(int idVen, int idStatusDup, List<int?> listaIdEmpresa)
        {
            try
            {
                // row.CLIENTE.IDVEN is resolved by the database in the same statement. A duplicata
                // whose client has no vendedor, or that has no client, never equals idVen and is
                // left out of the sum.
                return ConexaoEntity.uNIPRODEntities.DUPLICATAINAD
                    .Where(row => row.IDSTATUSDUP == idStatusDup && listaIdEmpresa.Contains((int?)row.IDEMP)
                        && row.CLIENTE.IDVEN == idVen)
                    .Sum(row => row.VALORBRUTO);
            }
            catch (Exception ex)
            {
                // Errors from the join or the sum are rethrown through the same helper.
                throw Excecao.lancarExcecao(ex);
            }
        }

        #endregion

        #endregion
    }
}
