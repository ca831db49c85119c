/*
 * Reads and writes finished-coil stock rows and coil reservation rows through the Entity Framework
 * contexts exposed by ConexaoEntity. The insert, delete and update methods work on
 * ZZESTOQUEACABADOBOBINAS, whose rows are identified by product, edition (stored as text in
 * CLICHE) and coil number. The reservation queries filter RESERVADEBOBINAs and produce results in
 * one of two ways: they map each row to BD_ReservaBobina through getReservaBobinaByPK, or they
 * pass the query itself to preencherReservaBobinaScript to get SC_ReservaBobina results. The write
 * methods query through uNIPRODEntities and call SaveChanges on uNIPRODEntitiesModificacao.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace CamadaDados.DAO
{
    partial class DAOEstoque
    {
        #region INSERTs

        /// <summary>
        /// Creates a stock row for the next free coil number within one product and edition and
        /// returns that number to the caller.
        /// </summary>
        public int insertEstoqueBobina(int idProd, int idEdicao, decimal? peso, bool isFaturado)
        {
            try
            {
                // CLICHE holds the edition as text, so edition 12 matches only "12"; a stored
                // "012" would not match and would not count toward the numbering.
                var qResult = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS
                    .Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString());

                // The next coil number is the highest existing IDBOB plus one, so existing coils
                // 1, 2 and 5 give 6, and gaps are not reused. An empty product/edition starts at
                // 1. The Count check is needed because Max over an empty query would fail.
                int _idBob = (qResult.Count() > 0 ? (qResult.Max(a => a.IDBOB) + 1) : 1);
                
                ZZESTOQUEACABADOBOBINAS _ent = new ZZESTOQUEACABADOBOBINAS()
                {
                    IDPRD = idProd,
                    CLICHE = idEdicao.ToString(),
                    IDBOB = _idBob,
                    PESO = peso,
                    FATURADO = Convert.ToInt16(isFaturado ? 1 : 0)
                };

                ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS.Add(_ent);
                // SaveChanges is called on the modification context, while the entity was added to
                // the query context.
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();

                // The returned number is computed in memory before saving, so it matches the IDBOB
                // placed on the new entity.
                return _idBob;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region DELETEs

        /// <summary>
        /// Removes every stock row that matches product, edition and coil. When nothing matches,
        /// the range is empty and SaveChanges still runs.
        /// </summary>
        public void deleteEstoqueBobinaByProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                var qResult = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS
                    .Where(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString() && row.IDBOB == idBob);

                // RemoveRange enumerates the query here, so the matching rows are loaded first and
                // then marked for deletion.
                ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS.RemoveRange(qResult);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region UPDATEs

        /// <summary>
        /// Links a coil to an order item by writing the movement and item ids onto its stock row.
        /// Passing nulls clears the link.
        /// </summary>
        public void updateEstoqueBobinaPedidoByProdEdicaoBob(int idProd, int idEdicao, int idBob, int? idPed, int? IdSeqItem)
        {
            try
            {
                var ent = ConexaoEntity.uNIPRODEntities.ZZESTOQUEACABADOBOBINAS
                    .FirstOrDefault(row => row.IDPRD == idProd && row.CLICHE == idEdicao.ToString() && row.IDBOB == idBob);

                // If no row matches, the method returns without any change or error, so callers
                // cannot tell whether a coil was updated.
                if (ent != null)
                {
                    ent.IDMOV = idPed;
                    ent.IDITEMMOV = IdSeqItem;

                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        #endregion

        #region SELECTs

        #region getReservaBobinaByPK PRIVATE, utilizado em lista de estoque

        /// <summary>
        /// Copies the seven reservation fields from the entity into a BD_ReservaBobina model. It
        /// returns null for null input, which lets the single-row lookup pass a FirstOrDefault
        /// result straight through.
        /// </summary>
        private Modelos.BD_ReservaBobina getReservaBobinaByPK(RESERVADEBOBINA reservaEntity)
        {
            try
            {
                Modelos.BD_ReservaBobina _ent = null;

                if (reservaEntity != null)
                {
                    _ent = new Modelos.BD_ReservaBobina()
                    {
                        IDEMP = reservaEntity.IDEMP,
                        IDPROD = reservaEntity.IDPROD,
                        IDEDICAO = reservaEntity.IDEDICAO,
                        IDBOB = reservaEntity.IDBOB,
                        IDMOV = reservaEntity.IDMOV,
                        IDITEM = reservaEntity.IDITEM,
                        MOVIMENTO = reservaEntity.MOVIMENTO
                    };
                }

                return _ent;
            }
            catch (Exception ex)
            {
                // Wraps any failure with a prefixed message and keeps the original exception as
                // the inner exception.
                throw new Exception("- erro ao preencher Estoque (DAOEstoque): " + ex.Message, ex);
            }
        }
        #endregion

        #region getReservaBobinaByIdMov, utilizado em exclusão de pedido de venda

        /// <summary>
        /// Returns every reservation tied to one movement, or an empty list when none exist. It is
        /// never null, because each row passed to getReservaBobinaByPK comes from the query.
        /// </summary>
        public List<Modelos.BD_ReservaBobina> getReservaBobinaByIdMov(int idMov)
        {
            try
            {
                List<Modelos.BD_ReservaBobina> estoqueListEntity = new List<Modelos.BD_ReservaBobina>();

                foreach (var reservaEntity in ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDMOV == idMov))
                {
                    estoqueListEntity.Add(getReservaBobinaByPK(reservaEntity));
                }

                return estoqueListEntity;
            }
            catch (Exception ex)
            {
                // Uses the same wrapping pattern as getReservaBobinaByPK, so a mapping failure
                // reaches the caller wrapped twice.
                throw new Exception("- erro ao obter ReservaBobina por idMov (DAOEstoque): " + ex.Message, ex);
            }
        }
        #endregion

        #region ------------ RESERVA -- ByIdMovIdItem, usado em integrações

        /// <summary>
        /// Narrows the movement lookup to one item of that movement.
        /// </summary>
        public List<Modelos.BD_ReservaBobina> getReservaBobinaByIdMovIdItem(int idMov, int idItem)
        {
            try
            {
                List<Modelos.BD_ReservaBobina> estoqueListEntity = new List<Modelos.BD_ReservaBobina>();

                foreach (var reservaEntity in ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDMOV == idMov && row.IDITEM == idItem))
                {
                    estoqueListEntity.Add(getReservaBobinaByPK(reservaEntity));
                }

                return estoqueListEntity;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region ------------ RESERVA -- DisponibilidadeByIdProdEdicaoBob, usado na filtragem de bobinas em itens de OV

        /// <summary>
        /// Returns all reservations held on one physical coil, across every movement, so the caller
        /// can see whether the coil is already taken.
        /// </summary>
        public List<Modelos.BD_ReservaBobina> getReservaBobinaByIdProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                List<Modelos.BD_ReservaBobina> _lst = new List<Modelos.BD_ReservaBobina>();

                foreach (var reservaEntity in ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao && row.IDBOB == idBob))
                {
                    _lst.Add(getReservaBobinaByPK(reservaEntity));
                }

                return _lst;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region ------------ RESERVA -- DisponibilidadeByIdProdEdicaoBobIdMovItem, usado

        /// <summary>
        /// Looks for the one reservation of a coil for a specific movement item. It returns null
        /// when none exists, because getReservaBobinaByPK maps null to null. If several rows match,
        /// only the first one found is used.
        /// </summary>
        public Modelos.BD_ReservaBobina getReservaBobinaByIdProdEdicaoBobIdMovItem(int idProd, int idEdicao, int idBob, int idMov, int idItem)
        {
            try
            {
                var reservaEntity = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .FirstOrDefault(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao && row.IDBOB == idBob && row.IDMOV == idMov && row.IDITEM == idItem);

                return getReservaBobinaByPK(reservaEntity);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region ------------ RESERVA -- DisponibilidadeByIdProdEdicaoBobNota, usado na filtragem de bobinas em itens de GN

        /// <summary>
        /// Keeps only the coil reservations whose IDMOV matches at least one NOTA with the same
        /// IDNOTA whose status has RELCANCELADO equal to 0. Reservations tied to cancelled notes,
        /// or to no note, are dropped.
        /// </summary>
        public List<Modelos.BD_ReservaBobina> getReservaBobinaByIdProdEdicaoBobNota(int idProd, int idEdicao, int idBob)
        {
            try
            {
                List<Modelos.BD_ReservaBobina> _lst = new List<Modelos.BD_ReservaBobina>();

                // The Count subquery is part of the LINQ expression, so the note check is
                // translated with the rest of the filter instead of running once per reservation
                // in memory.
                foreach (var reservaEntity in ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao && row.IDBOB == idBob &&
                        ConexaoEntity.uNIPRODEntities.NOTA
                        .Count(nota => nota.IDNOTA == row.IDMOV && nota.STATUSMOV.RELCANCELADO == 0) > 0))
                {
                    _lst.Add(getReservaBobinaByPK(reservaEntity));
                }

                return _lst;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region getReservaBobinaScriptByIdMov, utilizado em exclusão de pedido de venda

        /// <summary>
        /// Passes the still-unexecuted movement query to preencherReservaBobinaScript, which builds
        /// SC_ReservaBobina results from it.
        /// </summary>
        public List<Modelos.SC_ReservaBobina> getReservaBobinaScriptByIdMov(int idMov)
        {
            try
            {
                var qResult = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDMOV == idMov);

                return preencherReservaBobinaScript(qResult);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region ------------ RESERVA -- ByIdMovIdItem, usado em DELETE do item de pedido de venda

        /// <summary>
        /// Same as getReservaBobinaScriptByIdMov, narrowed to a single item of the movement.
        /// </summary>
        public List<Modelos.SC_ReservaBobina> getReservaBobinaScriptByIdMovIdItem(int idMov, int idItem)
        {
            try
            {
                var qResult = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDMOV == idMov && row.IDITEM == idItem);

                return preencherReservaBobinaScript(qResult);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region ------------ RESERVA -- ByIdMovProdutoEdicao, usado em DELETE do item de pedido de venda

        /// <summary>
        /// Selects a movement's reservations for one product and edition across all of its items.
        /// </summary>
        public List<Modelos.SC_ReservaBobina> getReservaBobinaScriptByIdMovProdutoEdicao(int idMov, int idProd, int idEdicao)
        {
            try
            {
                var qResult = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDMOV == idMov && row.IDPROD == idProd && row.IDEDICAO == idEdicao);

                return preencherReservaBobinaScript(qResult);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #region ------------ RESERVA -- getByIdProdEdicaoBob, usado na filtragem de bobinas em itens de OV

        /// <summary>
        /// Matches on the physical coil alone, regardless of movement, and returns the results in
        /// the SC_ReservaBobina shape.
        /// </summary>
        public List<Modelos.SC_ReservaBobina> getReservaBobinaScriptByIdProdEdicaoBob(int idProd, int idEdicao, int idBob)
        {
            try
            {
                var qResult = ConexaoEntity.uNIPRODEntities.RESERVADEBOBINAs
                    .Where(row => row.IDPROD == idProd && row.IDEDICAO == idEdicao && row.IDBOB == idBob);

                return preencherReservaBobinaScript(qResult);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex);
            }
        }
        #endregion

        #endregion

    }
}
