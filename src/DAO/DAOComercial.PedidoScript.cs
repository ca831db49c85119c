/*
 * Reads order rows from the entity context's PEDIDOes set and turns them into SC_Pedido lists,
 * each method filtering by a different key, period or movement-type flag. Every method only
 * composes a LINQ query and hands it to preenchePedidoScriptByPedido, whose result it returns.
 * Because LINQ runs deferred, the database is hit while that helper enumerates the query, inside
 * the try block. Any exception, from the query or the helper, goes to Excecao.lancarExcecao with a
 * null second argument, and whatever that returns is thrown.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// Matches the order number string exactly and, unlike the file-based lookup, applies no
        /// cancellation filter.
        /// </summary>
        public List<SC_Pedido> getPedidoScriptByNumeroPed(String numeroPed)
        {
            try
            {
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where row.NUMEROPED == numeroPed select row;
                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                // The same catch pattern repeats in every method: the caller never sees the raw
                // exception, only the one Excecao.lancarExcecao builds from it.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByIdArquivo(int idArquivo)
        {
            try
            {
                // Reaches the file id through the CLIENTE navigation and keeps only rows whose
                // STATUSMOV has RELCANCELADO equal to 0.
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where row.CLIENTE.IDARQUIVO == idArquivo && row.STATUSMOV.RELCANCELADO == 0 select row;
                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public SC_Pedido getPedidoScriptByIdPed(int idPed)
        {
            try
            {
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where row.IDPED == idPed select row;
                // FirstOrDefault yields null when no row has this IDPED, so callers must handle a
                // null result.
                return preenchePedidoScriptByPedido(scripts).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByIdClienteMostraRel(Int32 idCliente, Boolean isMostraRelVenda, Boolean? isVendaFranquia)
        {
            try
            {
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where row.IDCLIENTE == idCliente && row.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda select row;

                // A null isVendaFranquia leaves the franchise flag unfiltered, while true or false
                // adds a second condition ANDed onto the first. For example, passing false keeps
                // only rows whose ISVENDAFRANQUIA is false.
                if (isVendaFranquia.HasValue)
                    scripts = from row in scripts where row.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia select row;

                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByPeriodoMostraRel(DateTime dataInicio, DateTime dataFim, Boolean isMostraRelVenda, Boolean? isVendaFranquia)
        {
            try
            {
                // Both date bounds are inclusive. If DATAEMISSAO carries a time of day, a dataFim
                // at midnight drops later rows from that final day.
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where (row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim && row.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda) select row;

                if (isVendaFranquia.HasValue)
                    scripts = from row in scripts where row.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia select row;

                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByPeriodoIdVenMostraRel(DateTime dataInicio, DateTime dataFim, Int32 idVen, Boolean isMostraRelVenda, Boolean? isVendaFranquia)
        {
            try
            {
                // Combines the seller id with the same inclusive period and report-visibility
                // flag, then takes the same optional franchise filter.
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where row.IDVEN == idVen && (row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim) && row.TIPOMOVIMENTO.ISMOSTRARELVENDA == isMostraRelVenda select row;

                if (isVendaFranquia.HasValue)
                    scripts = from row in scripts where row.TIPOMOVIMENTO.ISVENDAFRANQUIA == isVendaFranquia select row;

                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByPeriodoCodTipoMov(DateTime dataInicio, DateTime dataFim, String codTipoMov)
        {
            try
            {
                // Matches the movement-type code exactly within the inclusive period and, unlike
                // the cancellation-filtered lookups, does not exclude any status.
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where row.TIPOMOVIMENTO.CODTIPOMOV == codTipoMov && (row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim) select row;

                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByPeriodoBonificacao(DateTime dataInicio, DateTime dataFim, Boolean isBonificacao)
        {
            try
            {
                // Selects rows in the inclusive period whose movement type has ISBONIFICACAO equal
                // to the given flag.
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where (row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim && row.TIPOMOVIMENTO.ISBONIFICACAO == isBonificacao) select row;

                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByPeriodoProducaoInt(DateTime dataInicio, DateTime dataFim, Boolean isProducaoInterna)
        {
            try
            {
                // Filters the inclusive period by the movement type's ISPRODUCAOINTERNA flag, so
                // true and false return disjoint sets.
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where (row.DATAEMISSAO >= dataInicio && row.DATAEMISSAO <= dataFim) 
                              && row.TIPOMOVIMENTO.ISPRODUCAOINTERNA == isProducaoInterna  select row;

                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public List<SC_Pedido> getPedidoScriptByEntradaProducao()
        {
            try
            {
                // Takes no parameters and keeps rows where ISBALCAO is false, RELCANCELADO on
                // STATUSMOV is 0 and IDSTATUSPROD is 0, all three required together.
                var scripts = from row in ConexaoEntity.uNIPRODEntities.PEDIDOes where row.ISBALCAO == false && row.STATUSMOV.RELCANCELADO == 0 && row.IDSTATUSPROD == 0 select row;

                return preenchePedidoScriptByPedido(scripts);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }
    }
}
