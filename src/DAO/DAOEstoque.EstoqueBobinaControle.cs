/*
 * Builds a stock-control list of finished bobbins from a bobbin query the caller passes in, adding
 * edition, product, customer, reservation and block details to each bobbin. A first stage pairs
 * each bobbin with its edition, its product and its earliest reservation. It then drops bobbins
 * whose reserved movement has a time record with a delivery-confirmation code above 1 other than
 * 9. A second stage adds the ORCAMENTO, PEDIDO, NOTA, block record and reservation-table row,
 * filters by their status, and projects the result into SC_EstoqueBobinaControle objects.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        /// <summary>
        /// Takes a query that has not run yet, so any filter the caller already put on listaBobina
        /// goes into the same SQL. It returns one SC_EstoqueBobinaControle for each row combination
        /// that passes both stages.
        /// </summary>
        private List<SC_EstoqueBobinaControle> preencherEstoqueBobinaControleScript(IQueryable<ZZESTOQUEACABADOBOBINAS> listaBobina)
        {
            try
            {
                // The whole chain stays an IQueryable until ToList, so Entity Framework runs it as
                // one SQL query. Null navigations in the projections become NULL columns there
                // instead of exceptions. IDEDICAO is compared through ToString because CLICHE
                // holds the edition id as text. The lookups are left joins (the SQLite stand-in
                // does not translate a FirstOrDefault subquery); the reservation taken is the one
                // with the lowest IDMOV, and its table row the one with the lowest IDITEM.
                var etapa1 = (from row in listaBobina
                              join edi in ConexaoEntity.uNIPRODEntities.EDICAO on row.CLICHE equals edi.IDEDICAO.ToString() into edicoes
                              from edi in edicoes.DefaultIfEmpty()
                              join prod in ConexaoEntity.uNIPRODEntities.PRODUTOes on row.IDPRD equals prod.IDPROD into produtos
                              from prod in produtos.DefaultIfEmpty()
                              let idMovReserva = ConexaoEntity.uNIPRODEntities.ReservaDeBobinas1.Where(res => res.IDPRD == row.IDPRD
                                    && res.IDEDICAO.ToString() == row.CLICHE
                                    && res.IDBOB == row.IDBOB).Min(res => (int?)res.IDMOV)
                              join res in ConexaoEntity.uNIPRODEntities.ReservaDeBobinas1 on new { row.IDPRD, row.CLICHE, row.IDBOB, IDMOV = idMovReserva } equals new { res.IDPRD, CLICHE = res.IDEDICAO.ToString(), res.IDBOB, IDMOV = (int?)res.IDMOV } into reservas
                              from res in reservas.DefaultIfEmpty()
                              select new
                    {
                        // Stage 1 rows carry whole entities rather than picked columns, so stage 2
                        // can join on their fields. The Where below counts TMOVTEMPOS rows for the
                        // reservation's IDMOV whose CONFIRMAENTREGA is above 1 and not 9. A row at
                        // 3 removes the bobbin; rows at 0, 1 or 9 leave it in.
                        ESTOQUEBOBINA = row,
                        EDICAO = edi,
                        PRODUTO = prod,
                        RESERVABOBINAVIEW = res
                    })
                    .Where(row => ConexaoEntity.uNIPRODEntities.TMOVTEMPOS
                            .Count(movTempos => movTempos.IDMOV == row.RESERVABOBINAVIEW.IDMOV
                            && movTempos.CONFIRMAENTREGA != 9
                            && movTempos.CONFIRMAENTREGA > 1) == 0);
                // ORCAMENTO, PEDIDO and NOTA are all looked up by the same reservation IDMOV. The
                // block record is matched on IDBOBSEQ with DESCORIGEM fixed to "IDBOB", and each
                // matching block record yields its own row. The reservation-table row is the one
                // with the lowest IDITEM for the bobbin's product, edition, bobbin and movement.
                var score = (from row in etapa1
                             join cli in ConexaoEntity.uNIPRODEntities.CLIENTEs on row.EDICAO.CODARQUIVO equals (int?)cli.IDCLIENTE into clientes
                             from cli in clientes.DefaultIfEmpty()
                             join orc in ConexaoEntity.uNIPRODEntities.ORCAMENTO on (int?)row.RESERVABOBINAVIEW.IDMOV equals (int?)orc.IDORC into orcamentos
                             from orc in orcamentos.DefaultIfEmpty()
                             join ped in ConexaoEntity.uNIPRODEntities.PEDIDOes on (int?)row.RESERVABOBINAVIEW.IDMOV equals (int?)ped.IDPED into pedidos
                             from ped in pedidos.DefaultIfEmpty()
                             join nota in ConexaoEntity.uNIPRODEntities.NOTA on (int?)row.RESERVABOBINAVIEW.IDMOV equals (int?)nota.IDNOTA into notas
                             from nota in notas.DefaultIfEmpty()
                             join bloqueio in ConexaoEntity.uNIPRODEntities.REGISTROBLOQUEADOes on new { IDORIGEM = row.ESTOQUEBOBINA.IDBOBSEQ, DESCORIGEM = "IDBOB" } equals new { bloqueio.IDORIGEM, bloqueio.DESCORIGEM } into bloqueios
                             from bloqueio in bloqueios.DefaultIfEmpty()
                             let idItemReserva = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs.Where(reserva => reserva.IDPROD == row.ESTOQUEBOBINA.IDPRD
                                            && reserva.IDEDICAO.ToString() == row.ESTOQUEBOBINA.CLICHE
                                            && reserva.IDBOB == row.ESTOQUEBOBINA.IDBOB
                                            && reserva.IDMOV == row.RESERVABOBINAVIEW.IDMOV).Min(reserva => (int?)reserva.IDITEM)
                             join reserva in ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs on new { IDPROD = row.ESTOQUEBOBINA.IDPRD, IDBOB = row.ESTOQUEBOBINA.IDBOB, IDMOV = (int?)row.RESERVABOBINAVIEW.IDMOV, IDITEM = idItemReserva, CLICHE = row.ESTOQUEBOBINA.CLICHE } equals new { reserva.IDPROD, reserva.IDBOB, IDMOV = (int?)reserva.IDMOV, IDITEM = (int?)reserva.IDITEM, CLICHE = reserva.IDEDICAO.ToString() } into reservasTabela
                             from reserva in reservasTabela.DefaultIfEmpty()
                             select new
                    {
                        // Because && binds tighter than ||, the filter keeps a row when an
                        // ORCAMENTO with status "A" exists, or a PEDIDO with status "A", or there
                        // is no reservation, or any NOTA exists. For example, a reserved bobbin
                        // whose movement matches only an ORCAMENTO with another status is dropped.
                        // MOVIMENTO falls back to the block record's CODUSUARIO. IDPROD and
                        // IDEDICAO come from the joined product and edition, not from the bobbin
                        // row.
                        ESTOQUEBOBINA = row.ESTOQUEBOBINA,
                        RESERVABOBINAVIEW = row.RESERVABOBINAVIEW,
                        EDICAO = row.EDICAO,
                        PRODUTO = row.PRODUTO,
                        CLIENTE = cli,
                        ORCAMENTO = orc,
                        PEDIDO = ped,
                        NOTA = nota,
                        REGISTROBLOQUEADO = bloqueio,
                        RESERVADEBOBINATABELA = reserva
                    })
                    .Where(row => row.ORCAMENTO != null && row.ORCAMENTO.CODSTATUSMOV == "A"
                        || row.PEDIDO != null && row.PEDIDO.CODSTATUSMOV == "A"
                        || row.RESERVABOBINAVIEW == null
                        || row.NOTA != null)
                   .Select(row => new SC_EstoqueBobinaControle
                   {
                       MOVIMENTO = row.RESERVADEBOBINATABELA.MOVIMENTO != null ? row.RESERVADEBOBINATABELA.MOVIMENTO : row.REGISTROBLOQUEADO.CODUSUARIO,
                       IDMOVRESERVA = row.RESERVABOBINAVIEW.IDMOV,
                       NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                       NOMEEDICAO = row.EDICAO.DESCRICAO,
                       IDARQUIVOEDICAO = row.EDICAO.CODARQUIVO,
                       NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                       ISBALCAO = row.PRODUTO.PRODCLASSE.ISBALCAO,
                       IDBOBSEQ = row.ESTOQUEBOBINA.IDBOBSEQ,
                       IDPROD = row.PRODUTO.IDPROD,
                       IDEDICAO = row.EDICAO.IDEDICAO,
                       IDBOB = row.ESTOQUEBOBINA.IDBOB,
                       PESO = row.ESTOQUEBOBINA.PESO
                   })
                   .ToList();
                // ToList has already run the query, so the list holds materialized objects. It is
                // empty, not null, when nothing qualifies.
                return score;
            }
            catch (Exception ex)
            {
                // Any failure is passed to Excecao.lancarExcecaoInnerException with a null second
                // argument, and the exception it returns is thrown. This includes a query the
                // provider cannot translate, which shows up at ToList.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }
    }
}
