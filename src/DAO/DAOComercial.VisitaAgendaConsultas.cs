/*
 * Builds lists of SC_VisitaAgenda from VISITAAGENDA rows that have no linked VISITA rows, reading
 * through the shared context in ConexaoEntity. Each method filters the table and splits the
 * matches into rows tied to a client (IDCLIENTE) and rows tied to a target client (IDCLIENTEALVO).
 * Each set then goes to its own fill method. The queries stay deferred until the fill methods or
 * Count() run them. Any exception is passed to Excecao.lancarExcecaoInnerException, and the
 * exception it returns is thrown.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections.Generic;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        public List<Modelos.SC_VisitaAgenda> getVisitaAgendaScriptByIdClienteAberto(string idCliente)
        {
            try
            {
                int idClienteInt;
                List<Modelos.SC_VisitaAgenda> lVisitaAgenda = new List<Modelos.SC_VisitaAgenda>();
                
                // A numeric id such as "123" is matched against IDCLIENTE. Any other text, such as
                // "A12", is matched unchanged against IDCLIENTEALVO, so each call searches only
                // one kind of client.
                if (int.TryParse(idCliente, out idClienteInt))
                {
                    var visitaAgendaByCliente = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.
                    Where(row => row.IDCLIENTE == idClienteInt && row.VISITA.Count == 0);

                    // The fixed date written here in the code is passed to the fill method in
                    // place of a window start.
                    lVisitaAgenda.AddRange(preecheVisitaAgendaScriptByCliente(visitaAgendaByCliente, new DateTime(2000, 1, 1)));
                } else
                {
                    var visitaAgendaByClienteAlvo = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.
                    Where(row => row.IDCLIENTEALVO == idCliente && row.VISITA.Count == 0);

                    lVisitaAgenda.AddRange(preecheVisitaAgendaScriptByClienteAlvo(visitaAgendaByClienteAlvo));
                }

                return lVisitaAgenda;
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecaoInnerException(exception);
            }
        }

        public List<Modelos.SC_VisitaAgenda> getVisitaAgendaScriptByIdVenDataFimAberto(int? idVen, DateTime dataFim)
        {
            try
            {
                List<Modelos.SC_VisitaAgenda> lVisitaAgenda = new List<Modelos.SC_VisitaAgenda>();
                // The window runs from one year before dataFim up to dataFim, inclusive at both
                // ends, so a dataFim at the end of a month reaches back to the same day a year
                // earlier.
                DateTime dataInicio = dataFim.AddYears(-1);

                // A null idVen drops the seller filter, so open entries from every seller in the
                // window match.
                var visitaAgenda = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.
                Where(row => (idVen == null || row.IDVEN == idVen) && row.DATA >= dataInicio && row.DATA <= dataFim && row.VISITA.Count == 0);

                // A client row needs an active client whose MOTIVOSEMROTA is null or empty and
                // whose IDTIPOCADASTRO is not 2. A target-client row only needs an active target
                // with an empty MOTIVOSEMROTA.
                var visitaAgendaByCliente = visitaAgenda.Where(row => row.IDCLIENTE != null && row.CLIENTE.IDTIPOCADASTRO != 2 &&
                row.CLIENTE.ATIVO == true && (row.CLIENTE.MOTIVOSEMROTA == null || row.CLIENTE.MOTIVOSEMROTA == ""));

                var visitaAgendaByClienteAlvo = visitaAgenda.Where(row => row.IDCLIENTEALVO != null && row.CLIENTEALVO.ATIVO == true && (row.CLIENTEALVO.MOTIVOSEMROTA == null || row.CLIENTEALVO.MOTIVOSEMROTA == ""));

                if (visitaAgendaByCliente != null)
                {
                    // This method passes the window start on to the client fill method; the other
                    // two pass the fixed date instead.
                    lVisitaAgenda.AddRange(preecheVisitaAgendaScriptByCliente(visitaAgendaByCliente, dataInicio));
                }

                if (visitaAgendaByClienteAlvo != null)
                {
                    lVisitaAgenda.AddRange(preecheVisitaAgendaScriptByClienteAlvo(visitaAgendaByClienteAlvo));
                }

                return lVisitaAgenda;
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecaoInnerException(exception);
            }
        }

        /// <summary>
        /// The filtering matches the one-year method, but the caller supplies both bounds. Note
        /// that the parameter order puts dataFim before dataInicio.
        /// </summary>
        public List<Modelos.SC_VisitaAgenda> getVisitaAgendaScriptByIdVenPeriodoAberto(int? idVen, DateTime dataFim, DateTime dataInicio)
        {
            try
            {
                List<Modelos.SC_VisitaAgenda> lVisitaAgenda = new List<Modelos.SC_VisitaAgenda>();

                var visitaAgenda = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.
                    Where(row => (idVen == null || row.IDVEN == idVen) && row.DATA <= dataFim && 
                    row.DATA >= dataInicio && row.VISITA.Count == 0);

                var visitaAgendaByCliente = visitaAgenda.Where(row => row.IDCLIENTE != null && row.CLIENTE.IDTIPOCADASTRO != 2 &&
                row.CLIENTE.ATIVO == true && (row.CLIENTE.MOTIVOSEMROTA == null || row.CLIENTE.MOTIVOSEMROTA == ""));

                var visitaAgendaByClienteAlvo = visitaAgenda.Where(row => row.IDCLIENTEALVO != null && row.CLIENTEALVO.ATIVO == true && (row.CLIENTEALVO.MOTIVOSEMROTA == null || row.CLIENTEALVO.MOTIVOSEMROTA == ""));

                // Count() runs its own database query, and when it returns zero the fill call is
                // skipped.
                if (visitaAgendaByCliente != null && visitaAgendaByCliente.Count() > 0)
                {
                    lVisitaAgenda.AddRange(preecheVisitaAgendaScriptByCliente(visitaAgendaByCliente, new DateTime(2000,1,1)));
                }

                if (visitaAgendaByClienteAlvo != null && visitaAgendaByClienteAlvo.Count() > 0)
                {
                    lVisitaAgenda.AddRange(preecheVisitaAgendaScriptByClienteAlvo(visitaAgendaByClienteAlvo));
                }

                return lVisitaAgenda;
            }
            catch (Exception exception)
            {
                throw Excecao.lancarExcecaoInnerException(exception);
            }
        }
    }
}
