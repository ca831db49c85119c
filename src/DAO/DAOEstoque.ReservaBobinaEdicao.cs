/*
 * Reads, writes and projects RESERVADEBOBINA rows and maps vwPEDIDOSBALCAO rows for the DAOEstoque
 * partial class. Reservation rows can be deleted by movement id or by product, edition and IDBOB,
 * or inserted one at a time. A reservation query can be enriched with the invoice, order or quote
 * its IDMOV points to. All methods read through ConexaoEntity.uNIPRODEntities, and writes are
 * saved through ConexaoEntity.uNIPRODEntitiesModificacao. Every caught exception is passed to an
 * Excecao helper, and the exception that helper returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        /// <summary>
        /// Takes an unexecuted query so that the three joins and the projection are composed into
        /// it and sent to the database once, by ToList. When IDMOV matches no invoice, order or
        /// quote, NUMEROMOV and CODSTATUSMOV come out null and TIPORESERVA is OUTROS. For example,
        /// IDMOV 7 with no match in any of the three tables gives null, null and OUTROS, while the
        /// remaining fields are still copied from the reservation row.
        /// </summary>
        private List<SC_ReservaBobinaControle> preencherReservaBobinaScriptControle(IQueryable<RESERVADEBOBINA> listaReservaEntity)
        {
            try
            {
                // IDMOV is matched against the invoice, order and quote keys at once. When more
                // than one matches, the invoice wins, then the order, then the quote. For example,
                // IDMOV 42 found both as IDNOTA and as IDPED gives NUMERONOTA, the invoice status
                // and TIPORESERVA NOTA.
                // The three lookups are left joins (the SQLite stand-in does not translate a
                // FirstOrDefault subquery).
                return (from row in listaReservaEntity
                        join orc in ConexaoEntity.uNIPRODEntities.ORCAMENTO on row.IDMOV equals orc.IDORC into orcamentos
                        from orc in orcamentos.DefaultIfEmpty()
                        join ped in ConexaoEntity.uNIPRODEntities.PEDIDOes on row.IDMOV equals ped.IDPED into pedidos
                        from ped in pedidos.DefaultIfEmpty()
                        join nota in ConexaoEntity.uNIPRODEntities.NOTA on row.IDMOV equals nota.IDNOTA into notas
                        from nota in notas.DefaultIfEmpty()
                        select new { RESERVADEBOBINA = row,
                                                       ORCAMENTO = orc,
                                                       PEDIDO = ped,
                                                       NOTA = nota})
                                               .Select(row => new SC_ReservaBobinaControle {
                                                    NUMEROMOV = (row.NOTA != null ? row.NOTA.NUMERONOTA : 
                                                                (row.PEDIDO != null ? row.PEDIDO.NUMEROPED : 
                                                                (row.ORCAMENTO != null ? row.ORCAMENTO.NUMEROORC : null))),
                                                    CODSTATUSMOV = (row.NOTA != null ? row.NOTA.CODSTATUSMOV : 
                                                                   (row.PEDIDO != null ? row.PEDIDO.CODSTATUSMOV : 
                                                                   (row.ORCAMENTO != null ? row.ORCAMENTO.CODSTATUSMOV : null))),
                                                    TIPORESERVA = (row.NOTA != null ? SC_ReservaBobinaControle.ENUMTIPORESERVA.NOTA :
                                                                  (row.PEDIDO != null ? SC_ReservaBobinaControle.ENUMTIPORESERVA.PEDIDO : 
                                                                  (row.ORCAMENTO != null ? SC_ReservaBobinaControle.ENUMTIPORESERVA.ORCAMENTO : SC_ReservaBobinaControle.ENUMTIPORESERVA.OUTROS))),
                                                    IDEMP = row.RESERVADEBOBINA.IDEMP,
                                                    IDPROD = row.RESERVADEBOBINA.IDPROD,
                                                    IDEDICAO = row.RESERVADEBOBINA.IDEDICAO,
                                                    IDBOB = row.RESERVADEBOBINA.IDBOB,
                                                    IDMOV = row.RESERVADEBOBINA.IDMOV,
                                                    IDITEM = row.RESERVADEBOBINA.IDITEM,
                                                    MOVIMENTO = row.RESERVADEBOBINA.MOVIMENTO}).ToList();
            }
            catch (Exception e)
            {
                // Failures raised while ToList runs the query also land here. They are passed to
                // lancarExcecao, not lancarExcecaoInnerException.
                throw Excecao.lancarExcecao(e, null);
            }
        }

        /// <summary>
        /// Removes every reservation row whose IDMOV equals idMov. An idMov with no rows still
        /// reaches SaveChanges, with nothing removed by this loop.
        /// </summary>
        public void deleteReservaBobinaByIdMov(int idMov)
        {
            try
            {
                // Rows are read through uNIPRODEntities while removal and saving go through
                // uNIPRODEntitiesModificacao.
                foreach (RESERVADEBOBINA row in from row in ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                                                where row.IDMOV == idMov select row)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.RESERVADEBOBINAs.Remove(row);
                }
                // The removals queued in the loop are committed together by this single
                // SaveChanges call rather than one call per row.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();               
            }
            catch (Exception e)
            {
                // This delete reports errors through lancarExcecao, while the delete by product,
                // edition and IDBOB uses lancarExcecaoInnerException.
                throw Excecao.lancarExcecao(e, null);
            }
        }

        /// <summary>
        /// A row is removed only when all three of IDPROD, IDEDICAO and IDBOB match, and IDMOV is
        /// not checked. A key can therefore clear reservations belonging to several movements at
        /// once.
        /// </summary>
        public void deleteReservaBobinaByProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                foreach (RESERVADEBOBINA row in from row in ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                                                where row.IDPROD == idProd && row.IDEDICAO == idEdicao && row.IDBOB == idBob
                                                select row)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.RESERVADEBOBINAs.Remove(row);
                }
                // Removals are committed in one save, the same way as in
                // deleteReservaBobinaByIdMov.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();               
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Stores the arguments as given: there is no check for an existing row with the same keys,
        /// and movimento is kept unchanged, null included.
        /// </summary>
        public void insertReservaBobina(int idEmp, int idProd, int idEdicao, int idBob, 
                                        int idMov, int idItem, string movimento)
        {
            try
            {
                RESERVADEBOBINA r = new RESERVADEBOBINA{IDEMP  = idEmp,
                                                        IDPROD = idProd,
                                                        IDEDICAO = idEdicao,
                                                        IDBOB = idBob,
                                                        IDMOV = idMov,
                                                        IDITEM = idItem,
                                                        MOVIMENTO = movimento};
                // The new row is added through uNIPRODEntities, while the save goes through
                // uNIPRODEntitiesModificacao.
                ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs.Add(r);
                // Save errors, such as key or constraint violations, reach the catch block below
                // and go through lancarExcecaoInnerException.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// Runs no query. It copies the listed view columns into a new SC_PedidoEstoqueBalcao,
        /// field for field.
        /// </summary>
        private SC_PedidoEstoqueBalcao getPedidoEstoqueBalcaoByPK(vwPEDIDOSBALCAO pedidoEstoqueEntity)
        {
            try
            {
                SC_PedidoEstoqueBalcao pedido = null;
                // A null view row yields a null result instead of an exception.
                if (pedidoEstoqueEntity != null)
                {
                    pedido = new SC_PedidoEstoqueBalcao 
                    {   IDPED = pedidoEstoqueEntity.IDPED,
                        IDPROD = pedidoEstoqueEntity.IDPROD,
                        IDEDICAO = pedidoEstoqueEntity.IDEDICAO,
                        QUANTIDADEAFATURAR = pedidoEstoqueEntity.QUANTIDADEAFATURAR,
                        NUMEROPED = pedidoEstoqueEntity.NUMEROPED,
                        IDCLIENTE = pedidoEstoqueEntity.IDCLIENTE,
                        DATASAIDA = pedidoEstoqueEntity.DATASAIDA,
                        DATAEMISSAO = pedidoEstoqueEntity.DATAEMISSAO,
                        IDTIPOPRAZO = pedidoEstoqueEntity.IDTIPOPRAZO,
                        SERIE = pedidoEstoqueEntity.SERIE,
                        NOMEFANTCLIENTE = pedidoEstoqueEntity.NOMEFANTCLIENTE,
                        DESCTIPOPRAZOENTREGA = pedidoEstoqueEntity.DESCTIPOPRAZOENTREGA};
                }
                return pedido;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
        
        /// <summary>
        /// Matches on both product and edition and maps each view row through
        /// getPedidoEstoqueBalcaoByPK. When nothing matches, the result is an empty list, not null.
        /// </summary>
        public List<SC_PedidoEstoqueBalcao> getPedidoEstoqueBalcaoByProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                List<SC_PedidoEstoqueBalcao> lista = new List<SC_PedidoEstoqueBalcao>();
                // The query runs as the loop enumerates it, and no OrderBy is applied, so the list
                // keeps whatever order the database returns.
                foreach (vwPEDIDOSBALCAO row in from row in ConexaoEntity.uNIPRODEntities.vwPEDIDOSBALCAO
                                     where row.IDPROD == idProd && row.IDEDICAO == idEdicao
                                     select row)
                {
                    // Rows returned by the query are never null, so the mapper never adds a null
                    // entry here.
                    lista.Add(getPedidoEstoqueBalcaoByPK(row));
                }

                return lista;
            }
            catch (Exception e)
            {
                // Errors, including those raised while the query is enumerated, go through
                // lancarExcecao.
                throw Excecao.lancarExcecao(e, null);
            }
        }
    }
}
