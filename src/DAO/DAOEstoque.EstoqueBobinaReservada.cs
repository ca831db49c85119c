/*
 * Reads finished coil stock through the shared entity context and returns each matching row as the
 * result of getEstoqueBobinaByPK. One query finds coils of a product and edition that are neither
 * blocked nor reserved by another movement. The other two find coils reserved for a movement, or
 * for a movement and item. Each wraps any failure with Excecao.lancarExcecao and rethrows it.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        //--[QueryInicio] - Busca bobina em estoque que nao esteja bloqueada e que nao esteja reservada para outro mov que nao o passado via parametro.
        public List<BD_EstoqueBobina> getEstoqueBobinaByDisponivel(int idProd, int idEdicao, int idmov)
        {
            // Any exception from the query or the per-row lookup is wrapped and rethrown, so
            // callers never get a partial list.
            try
            {
                List<BD_EstoqueBobina> lista = new List<BD_EstoqueBobina>();
                // The edition is matched as text, so idEdicao 5 matches CLICHE "5" but not "05". A
                // coil passes only when it has no reservation row under another IDMOV and no block
                // row whose IDORIGEM is its IDBOBSEQ with DESCORIGEM "IDBOB". Reservations under
                // idmov itself do not exclude the coil.
                var query = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS.Where(bobina => (bobina.IDPRD == idProd &&
                                                                            bobina.CLICHE == idEdicao.ToString() &&
                                                                            ConexaoEntity.uNIPRODEntities.ReservaDeBobinas1.Where(reserva => reserva.IDBOB == bobina.IDBOB && reserva.IDPRD == bobina.IDPRD && reserva.IDEDICAO.ToString() == bobina.CLICHE && reserva.IDMOV != idmov).Count() == 0 &&
                                                                            ConexaoEntity.uNIPRODEntities.REGISTROBLOQUEADOes.Where(bloqueio => bloqueio.IDORIGEM == bobina.IDBOBSEQ && bloqueio.DESCORIGEM == "IDBOB").Count() == 0));
                // ToList runs the whole query before the loop starts.
                foreach (var bobina in query.ToList())
                {
                    // Each stock row is passed to getEstoqueBobinaByPK, and that result is what
                    // the list holds.
                    lista.Add(getEstoqueBobinaByPK(bobina));
                }
                // If nothing matches, the list comes back empty rather than null.
                return lista;
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }
        //--[QueryFim]

        //--[QueryInicio] - Busca bobina em estoque.
        public List<BD_EstoqueBobina> getEstoqueBobinaByIdmov(int idMov)
        {
            try
            {
                List<BD_EstoqueBobina> lista = new List<BD_EstoqueBobina>();
                // A coil is kept when at least one reservation has this movement and the same
                // coil, product and edition. The edition is again compared as text against CLICHE.
                var query = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS.Where(bobina => ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs.Where(reserva => reserva.IDMOV == idMov
                                                                                                                    && reserva.IDBOB == bobina.IDBOB
                                                                                                                    && reserva.IDPROD == bobina.IDPRD
                                                                                                                    && reserva.IDEDICAO.ToString() == bobina.CLICHE).Count() > 0);
                // The query is enumerated directly, so it runs as the loop starts.
                foreach (var bobina in query)
                {
                    lista.Add(getEstoqueBobinaByPK(bobina));
                }
                return lista;
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }
        //--[QueryFim]

        //--[QueryInicio] - Busca bobina em estoque.
        public List<BD_EstoqueBobina> getEstoqueBobinaByIdmovIditem(int idMov, int idItem)
        {
            try
            {
                List<BD_EstoqueBobina> lista = new List<BD_EstoqueBobina>();
                // This works like the movement-only lookup, but the reservation must also carry
                // the given IDITEM. Coils reserved for other items of the same movement are left
                // out.
                var query = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS.Where(row => ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs.Where(reserva => reserva.IDMOV == idMov
                                                                                                                    && reserva.IDITEM == idItem
                                                                                                                    && reserva.IDBOB == row.IDBOB
                                                                                                                    && reserva.IDPROD == row.IDPRD
                                                                                                                    && reserva.IDEDICAO.ToString() == row.CLICHE).Count() > 0);
                foreach (var bobina in query)
                {
                    lista.Add(getEstoqueBobinaByPK(bobina));
                }
                // If no reservation matches, the list comes back empty.
                return lista;
            }
            catch (Exception e) { throw Excecao.lancarExcecao(e, null); }
        }
        //--[QueryFim]
    }
}
