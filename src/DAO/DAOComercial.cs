/*
 * Reads order rows (PEDIDO) through Entity Framework contexts reached via ConexaoEntity and turns
 * them into BD_Pedido models. Each public query filters PEDIDOes, or ZZMOVRELAC relations for the
 * origin lookup, and sends every matching row through the private mapper getPedidoByPK, so all
 * results share the same field copy and the same defaults for null flags. Most queries use the
 * shared uNIPRODEntities context, the origin lookup reads orders from uNIPRODEntitiesModificacao,
 * and the period report asks criarInstanciaUNIPRODEntities for a context of its own. Failures are
 * either rewrapped in a new Exception with a prefixed message or handed to Excecao helpers whose
 * result is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos; 

namespace CamadaDados.DAO
{
    internal partial class DAOComercial 
    {

        #region metodos privados
        /// <summary>
        /// Copies every column of a PEDIDO row into a new BD_Pedido, and a null row gives null
        /// instead of an exception. The nullable flags (the four TEMINCENTIVO columns, ISBALCAO,
        /// ISFRETEFOB, ISLIBERADOFATURAR, ISIPIBALCAOSUSPENSO) become false when the column holds
        /// null, so callers get plain bool values.
        /// </summary>
        private BD_Pedido getPedidoByPK(PEDIDO pedidoEntity)
        {
            try
            {
                BD_Pedido pedido = null;
                if (pedidoEntity != null)
                {
                    pedido = new BD_Pedido()
                    {
                        IDEMP = pedidoEntity.IDEMP,
                        IDPED = pedidoEntity.IDPED,
                        IDCLIENTE = pedidoEntity.IDCLIENTE,
                        SERIE = pedidoEntity.SERIE,
                        NUMEROPED = pedidoEntity.NUMEROPED,
                        CODFORMAFISCAL = pedidoEntity.CODFORMAFISCAL,
                        CODSTATUSMOV = pedidoEntity.CODSTATUSMOV,
                        DATACRIACAO = pedidoEntity.DATACRIACAO,
                        DATAEMISSAO = pedidoEntity.DATAEMISSAO,
                        DATASAIDA = pedidoEntity.DATASAIDA,
                        VALORBRUTO = pedidoEntity.VALORBRUTO,
                        VALORLIQUIDO = pedidoEntity.VALORLIQUIDO,
                        VALORFINANCEIRO = pedidoEntity.VALORFINANCEIRO,
                        VALORAFATURAR = pedidoEntity.VALORAFATURAR,
                        PESOBRUTO = pedidoEntity.PESOBRUTO,
                        PESOLIQUIDO = pedidoEntity.PESOLIQUIDO,
                        ORDEMCOMPRA = pedidoEntity.ORDEMCOMPRA,
                        PEDIDOFEITOPOR = pedidoEntity.PEDIDOFEITOPOR,
                        INFOPRODUCAO = pedidoEntity.INFOPRODUCAO,
                        INFOFATURAMENTO = pedidoEntity.INFOFATURAMENTO,
                        INFOENTREGA = pedidoEntity.INFOENTREGA,
                        DISPOSITIVOLEGAL = pedidoEntity.DISPOSITIVOLEGAL,
                        CODUSUARIO = pedidoEntity.CODUSUARIO,
                        VOLUME = pedidoEntity.VOLUME,
                        IDNAT = pedidoEntity.IDNAT,
                        IDTIPOMOV = pedidoEntity.IDTIPOMOV,
                        IDTRA = pedidoEntity.IDTRA,
                        IDCARRO = pedidoEntity.IDCARRO,
                        IDVEN = pedidoEntity.IDVEN,
                        IDCONDPAG = pedidoEntity.IDCONDPAG,
                        IDSTATUSPROD = pedidoEntity.IDSTATUSPROD,
                        IDTIPOPRAZO = pedidoEntity.IDTIPOPRAZO,
                        IDSTATUSSUFRAMA = pedidoEntity.IDSTATUSSUFRAMA,
                        TEXTOSUFRAMA = pedidoEntity.TEXTOSUFRAMA,
                        TEMINCENTIVOPIS = pedidoEntity.TEMINCENTIVOPIS ?? false,
                        TEMINCENTIVOCOFINS = pedidoEntity.TEMINCENTIVOCOFINS ?? false,
                        TEMINCENTIVOIPI = pedidoEntity.TEMINCENTIVOIPI ?? false,
                        TEMINCENTIVOICMS = pedidoEntity.TEMINCENTIVOICMS ?? false,
                        ISBALCAO = pedidoEntity.ISBALCAO ?? false,
                        ISFRETEFOB = pedidoEntity.ISFRETEFOB ?? false,
                        ISLIBERADOFATURAR = pedidoEntity.ISLIBERADOFATURAR ?? false,
                        ISIPIBALCAOSUSPENSO = pedidoEntity.ISIPIBALCAOSUSPENSO ?? false
                    };
                }


                return pedido;
            }
            catch (Exception e)
            {
                // Keeps the original exception as InnerException and puts its message after a
                // prefix that names the mapping step.
                throw new Exception("- erro ao preencher pedido (DAOComercial): " + e.Message, e);
            }
        }

        #endregion

        /// <summary>
        /// Gives null when no order has this IDPED, because FirstOrDefault gives null and
        /// getPedidoByPK passes null through.
        /// </summary>
        public BD_Pedido getPedidoByIdPed(int idPed)
        {
            try
            {
                PEDIDO pedido = ConexaoEntity.uNIPRODEntities.PEDIDOes.FirstOrDefault(row => row.IDPED == idPed);
                return getPedidoByPK(pedido);

            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter pedido por idped (DAOComercial): " + e.Message, e);
            }
        }

        // FATURAR
        public List<BD_Pedido> getPedidoByBalcaoFaturar()
        {
            try
            {
                List<BD_Pedido> listPed = new List<BD_Pedido>();

                // Picks open orders (CODSTATUSMOV "A") that still have VALORAFATURAR above zero
                // and are either counter sales or have an IDTIPOPRAZO of at least 4. The query
                // runs lazily as the foreach enumerates it.
                foreach (PEDIDO pedRow in ConexaoEntity.uNIPRODEntities.PEDIDOes.Where(row => row.CODSTATUSMOV == "A" && row.VALORAFATURAR > 0
                    && (row.ISBALCAO == true || row.IDTIPOPRAZO >= 4 || row.IDTIPOPRAZO >= 5) ) )
                {
                    // Rows come from the query itself, so the mapper never receives null here and
                    // the list holds no null entries.
                    listPed.Add(getPedidoByPK(pedRow));
                }

                return listPed;

            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter pedido a faturar (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Pedido> getPedidoByIdCliente(int idCliente)
        {
            try
            {
                // Deferred query: it runs only when the foreach below enumerates it, and a client
                // with no orders gives an empty list.
                IQueryable<PEDIDO> pedidoEntity = ConexaoEntity.uNIPRODEntities.PEDIDOes.Where(row => row.IDCLIENTE == idCliente);
                List<BD_Pedido> pedidos = new List<BD_Pedido>();

                foreach (PEDIDO pedRow in pedidoEntity)
                {
                    pedidos.Add(getPedidoByPK(pedRow));
                }

                return pedidos;

            }
            catch (Exception e)
            {
                throw new Exception("- erro ao obter pedido por id cliente (DAOComercial): " + e.Message, e);
            }
        }

        public List<BD_Pedido> getPedidoByPedidoOrigem(int idMovDestino)
        {
            try
            {
                List<BD_Pedido> pedidos = new List<BD_Pedido>();

                // BUSCA TODOS OS RELACIONAMENTOS COM MOVIMENTO ORIGEM E RETORNA A LISTA
                foreach (ZZMOVRELAC movRelac in ConexaoEntity.uNIPRODEntities.ZZMOVRELAC.Where(row => row.IDMOVDESTINO == idMovDestino).ToList())
                {
                    // Each origin is looked up on the uNIPRODEntitiesModificacao context, one
                    // query per relation row. A relation whose origin order no longer exists is
                    // skipped, so the list can be shorter than the number of relations.
                    PEDIDO pedEntity = ConexaoEntity.uNIPRODEntitiesModificacao.PEDIDOes.FirstOrDefault(row => row.IDPED == movRelac.IDMOVORIGEM);
                    
                    if (pedEntity != null)
                    {
                        BD_Pedido pedido = getPedidoByPK(pedEntity);
                        pedidos.Add(pedido);
                    }

                }


                return pedidos;
            }
            catch (Exception e)
            {
                // Any failure, including one from the per-relation lookups, goes to
                // Excecao.lancarExcecaoInnerException, and whatever it returns is thrown.
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }

        /// <summary>
        /// An order matches when its series is "INT", it is open, IDSTATUSPROD is below 5 and at
        /// least one item has this product and edition with a CODSTATUSPROD other than "K" or "L".
        /// For example, an order whose only item for product 10, edition 2 has status "K" is left
        /// out.
        /// </summary>
        public List<BD_Pedido> getPedidoByInternaProdEdicao(int idProd, int idEdicao)
        {
            try
            {
                List<BD_Pedido> pedidos = new List<BD_Pedido>();

                //busca os pedidos internos em aberto onde a edição disponível é a esperada
                foreach (PEDIDO pedEntity in ConexaoEntity.uNIPRODEntities.PEDIDOes.Where(row => row.SERIE == "INT" && row.CODSTATUSMOV == "A"
                    && row.IDSTATUSPROD < 5 
                    && row.PEDIDOITEM.Count(item => item.IDPROD == idProd && item.IDEDICAO == idEdicao && item.CODSTATUSPROD != "K" && item.CODSTATUSPROD != "L") > 0 ))
                {
                    pedidos.Add(getPedidoByPK(pedEntity));
                }

                return pedidos;

            }
            catch (Exception e)
            {
                // This method hands errors to Excecao.lancarExcecao, while the origin lookup above
                // uses lancarExcecaoInnerException.
                throw Excecao.lancarExcecao(e, null);
            }
        }

        /// <summary>
        /// idVen of -1 turns off the seller filter, and a null isVendaFranquia turns off the
        /// franchise filter. Both date bounds are inclusive and compare full DateTime values, so a
        /// dataFim at midnight leaves out orders issued later that same day.
        /// </summary>
        public List<BD_Pedido> getPedidoByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, int idVen, bool isMostraRelVenda, bool? isVendaFranquia)
        {
            try
            {
                // The query runs on a context from criarInstanciaUNIPRODEntities instead of the
                // shared uNIPRODEntities used by the other methods.
                UNIPRODEntities ctx = ConexaoEntity.criarInstanciaUNIPRODEntities();
                List<BD_Pedido> lista = new List<BD_Pedido>();
                // Orders whose STATUSMOV has a nonzero RELCANCELADO are left out, and the movement
                // type's ISMOSTRARELVENDA must equal isMostraRelVenda exactly. For example, idVen
                // -1, isMostraRelVenda true and isVendaFranquia null give every seller's
                // non-cancelled orders of report-visible types within the dates.
                foreach (PEDIDO pedRow in ctx.PEDIDOes.Where(row => row.STATUSMOV.RELCANCELADO == 0 && (idVen == -1 || row.IDVEN == idVen) && row.DATAEMISSAO >= dataInicio
                    && row.DATAEMISSAO <= dataFim
                    && row.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda
                    && (isVendaFranquia == null || row.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia)))
                {
                    lista.Add(getPedidoByPK(pedRow));
                }
                return lista;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
    }


}
