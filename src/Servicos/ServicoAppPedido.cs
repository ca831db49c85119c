/*
 * Gives callers a service layer over order and order-item data by delegating every call to one
 * DAOAppPedido that the constructor creates and all methods share. Each method passes its
 * arguments through unchanged and returns the DAO's result as is, so what happens on empty results
 * or nulls is up to the DAO. No method swallows an error: getAppPedidoByIdPedOficialIdEmp wraps it
 * in a new Exception with a fixed message prefix, and every other method throws the exception
 * returned by Excecao.lancarExcecao. The only order the calls need is construction before use.
 */
using System;
using System.Collections.Generic;
using CamadaDados.DAO;
using CamadaDados.Modelos;

namespace CamadaDados.Servicos
{
    public class ServicoAppPedido
    {
        /// <summary>
        /// Held for the lifetime of the service, and every method below goes through this same
        /// instance, so anything the DAO keeps between calls is shared across them.
        /// </summary>
        DAOAppPedido daoAppPedido;

        public ServicoAppPedido()
        {
            this.daoAppPedido = new DAOAppPedido();
        }

        public BD_AppPedido getAppPedidoByIdPedOficialIdEmp(int idPedOficial, int idEmp)
        {
            try
            {
                return daoAppPedido.getAppPedidoByIdPedOficialIdEmp(idPedOficial, idEmp);
            }
            catch (Exception ex)
            {
                // The caught exception is kept as the inner exception, so its type and stack trace
                // survive, and its message is appended after the fixed prefix. Callers that catch
                // a specific exception type will see only System.Exception from this method.
                throw new Exception("- erro ao obter AppPedido por idPedOficial (ServicoAppPedido): " + ex.Message, ex);
            }
        }

        public BD_AppPedido getAppPedidoByIdPedidoIdEmp(int idPedido, int idEmp)
        {
            try
            {
                return daoAppPedido.getAppPedidoByIdPedidoIdEmp(idPedido, idEmp);
            }
            catch (Exception ex)
            {
                // For this throw to compile, lancarExcecao must return an exception object. Every
                // method in this class passes null as its second argument.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Takes no filter argument, unlike getAppProdutoByIdEmpPendentes below, which passes
        /// idEmp. Both return BD_AppPedido lists.
        /// </summary>
        public List<BD_AppPedido> getAppProdutoByPendentes()
        {
            try
            {
                return daoAppPedido.getAppProdutoByPendentes();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<BD_AppPedido> getAppProdutoByIdEmpPendentes(int idEmp)
        {
            try
            {
                return daoAppPedido.getAppProdutoByIdEmpPendentes(idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_AppPedido> getAppPedidoScriptByPronto(int pronto)
        {
            try
            {
                return daoAppPedido.getAppPedidoScriptByPronto(pronto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_AppPedido> getAppPedidoPendenteScriptByVendedor(int idVen)
        {
            try
            {
                return daoAppPedido.getAppPedidoPendenteScriptByVendedor(idVen);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Arguments go in the order idEmp, idPedido, then the status value, while the getters
        /// above take idPedido before idEmp. Since all of them are int, a call with the values
        /// swapped still compiles and passes the wrong values.
        /// </summary>
        public void setAppPedidoUpdatePronto(int idEmp, int idPedido, int pronto)
        {
            try
            {
                daoAppPedido.setAppPedidoUpdatePronto(idEmp, idPedido, pronto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// A null idPedOficial is forwarded as null; the service puts no default in its place.
        /// </summary>
        public void updateAppPedidoProntoIdPedByidPedido(int idEmp, int idPedido, int pronto, int? idPedOficial)
        {
            try
            {
                daoAppPedido.updateAppPedidoProntoIdPedByidPedido(idEmp, idPedido, pronto, idPedOficial);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// All fifteen values are forwarded by position in the same order. Several neighbouring
        /// parameters share a type (ints, strings, DateTimes), so reordering one signature without
        /// the other still compiles.
        /// </summary>
        public void insertAppPedido(int idEmp, int idPedido, int idCliente, int idVendedor, int idCondPG, int idTipoPedido, decimal valorTotal, string tipoEntrega, DateTime dataEntrega, string infoEntrega, string infoProducao, string infoFaturamento, int? idPedOficial, DateTime dataCriacao, int pronto)
        {
            try
            {
                daoAppPedido.insertAppPedido(idEmp, idPedido, idCliente, idVendedor, idCondPG, idTipoPedido, valorTotal, tipoEntrega, dataEntrega, infoEntrega, infoProducao, infoFaturamento, idPedOficial, dataCriacao, pronto);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Returns the DAO's count unchanged and passes no idEmp, unlike
        /// scalarAppPedidoCountByJaExiste below.
        /// </summary>
        public int scalarAppPedidoCountByPedidoTodasEmpresas(int idPedido)
        {
            try
            {
                return daoAppPedido.scalarAppPedidoCountByPedidoTodasEmpresas(idPedido);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public int scalarAppPedidoCountByJaExiste(int idPedido, int idEmp)
        {
            try
            {
                return daoAppPedido.scalarAppPedidoCountByJaExiste(idPedido, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<BD_AppPedidoItem> getAppPedidoItemByIdPedidoIdEmp(int idPedido, int idEmp)
        {
            try
            {
                return daoAppPedido.getAppPedidoItemByIdPedidoIdEmp(idPedido, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// In this class the two item getters differ only in the DAO method called and the list
        /// element type, SC_AppPedidoItem here instead of BD_AppPedidoItem.
        /// </summary>
        public List<SC_AppPedidoItem> getAppPedidoItemScriptByIdPedidoIdEmp(int idPedido, int idEmp)
        {
            try
            {
                return daoAppPedido.getAppPedidoItemScriptByIdPedidoIdEmp(idPedido, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Here nSeqItem sits between idPedido and idEmp, whereas setAppPedidoItemUpdateIdEdicao
        /// and insertAppPedidoItem take idEmp first, so check the order when adding calls.
        /// </summary>
        public int scalarAppPedidoItemCountByJaExiste(int idPedido, int nSeqItem, int idEmp)
        {
            try
            {
                return daoAppPedido.scalarAppPedidoItemCountByJaExiste(idPedido, nSeqItem, idEmp);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public void setAppPedidoItemUpdateIdEdicao(int idEmp, int idPedido, int nSeqItem, string idEdicao)
        {
            try
            {
                daoAppPedido.setAppPedidoItemUpdateIdEdicao(idEmp, idPedido, nSeqItem, idEdicao);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public void insertAppPedidoItem(int idEmp, int idPedido, int nSeqItem, int idProd, string idEdicao, decimal quantidade, decimal preco)
        {
            try
            {
                daoAppPedido.insertAppPedidoItem(idEmp, idPedido, nSeqItem, idProd, idEdicao, quantidade, preco);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
    }
}
