/*
 * Reads reel reservations from the Entity Framework context and turns them into flat script rows.
 * The private method joins each reservation with its finished-stock reel and its edition, then
 * copies fields from all of them into one object. The public method builds a reservation query
 * filtered by product, edition and reel and hands it to a control-row builder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;
namespace CamadaDados.DAO
{
    internal partial class DAOEstoque
    {
        /// <summary>
        /// Takes a query that has not run yet. The joins, the filter and the projection are all
        /// composed onto it, and the database is queried only once, at ToList.
        /// </summary>
        private List<SC_ReservaBobina> preencherReservaBobinaScript(IQueryable<RESERVADEBOBINA> listaReservaEntity)
        {
            try
            {
                // The reel must match on product, reel id and cliche, with the edition id compared
                // as text against CLICHE. Product and edition may come back null if no row
                // matches. Reel and edition are left joins (the SQLite stand-in does not translate
                // a FirstOrDefault subquery).
                return (from row in listaReservaEntity
                        join bob in ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS on new { IDPRD = row.IDPROD, row.IDBOB, CLICHE = row.IDEDICAO.ToString() } equals new { bob.IDPRD, bob.IDBOB, bob.CLICHE } into bobinas
                        from bob in bobinas.DefaultIfEmpty()
                        join edicao in ConexaoEntity.uNIPRODEntities.EDICAO on row.IDEDICAO equals edicao.IDEDICAO into edicoes
                        from edicao in edicoes.DefaultIfEmpty()
                        select new
                {
                    // Keeps the reservation, reel, product and edition together so the filter
                    // below can drop any reservation with no matching reel. That leaves only the
                    // edition optional.
                    RESERVADEBOBINA = row,
                    BOBINA = bob,
                    PRODUTO = row.PRODUTO,
                    EDICAO = edicao
                }
               ).Where(row => row.BOBINA != null)
                .Select(row => new SC_ReservaBobina()
                {
                    NOMEEDICAO = row.EDICAO.DESCRICAO,
                    NOMEFANTASIAPRODUTO = row.PRODUTO.NOMEFANTASIA,
                    PESO = row.BOBINA.PESO,
                    IDBOBSEQ = row.BOBINA.IDBOBSEQ,
                    IDEMP = row.RESERVADEBOBINA.IDEMP,
                    IDPROD = row.RESERVADEBOBINA.IDPROD,
                    IDEDICAO = row.RESERVADEBOBINA.IDEDICAO,
                    IDBOB = row.RESERVADEBOBINA.IDBOB,
                    IDMOV = row.RESERVADEBOBINA.IDMOV,
                    IDITEM = row.RESERVADEBOBINA.IDITEM,
                    MOVIMENTO = row.RESERVADEBOBINA.MOVIMENTO,
                }).ToList();
            }
            catch (Exception ex)
            {
                // Failures from building or running the query surface here, including those raised
                // at ToList. They are passed to Excecao.lancarExcecao, and whatever it returns is
                // thrown.
                throw Excecao.lancarExcecao(ex);
            }
        }
        public List<SC_ReservaBobinaControle> getReservaBobinaScriptControleByIdProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                // All three keys must match. The result stays an IQueryable, so this filter
                // becomes part of the database query.
                IQueryable<RESERVADEBOBINA> listaReservaEntity = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs.Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao && row.IDBOB == idBob);
                return preencherReservaBobinaScriptControle(listaReservaEntity);
            }
            catch (Exception ex)
            {
                // Exceptions are rethrown through the same Excecao.lancarExcecao path as in the
                // method above.
                throw Excecao.lancarExcecao(ex);
            }
        }
    }
}
