/*
 * Entity Framework queries over the VISITAAGENDA agenda rows, matched to a registered client by
 * numeric IDCLIENTE or to a target client by the string IDCLIENTEALVO. One helper turns an agenda
 * query into SC_VisitaAgenda rows with per-row visit and order aggregates. Two scalar queries
 * return the latest date and the count of periodic agendas that have no visits yet, both through
 * the shared ConexaoEntity context. The background lookup makes its own context and routes the
 * query to a fill helper picked by whether the id parses as an integer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Validation;
using System.Data.Entity;
using System.Data.Common;
using System.Data.Entity.Infrastructure;
using CamadaDados.Modelos;
using System.Linq.Expressions;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {

        #region Selects

        #region Visita Agenda

        #region lista

        /// <summary>
        /// Projects in two stages: the anonymous type gathers the visit count, latest visit date,
        /// latest order date and type description for each agenda, and the second Select copies
        /// those and the target client's address fields into SC_VisitaAgenda. DESCCONDPAGAMENTO is
        /// always null here.
        /// </summary>
        private List<SC_VisitaAgenda> preecheVisitaAgendaScriptByClienteAlvo(IQueryable<VISITAAGENDA> listaAgendaEntity)
        {
            try
            {
                // The query is built here but only runs at ToList, so database errors happen
                // inside this try.
                return listaAgendaEntity.Select(row => new
                {
                    AGENDA = row,
                    DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                    QUANTIDADEVISITAS = row.VISITA.Count(),
                    DATAULTIMAVISITA = row.VISITA.Max(visita => visita.DATA),
                    DATAULTIMOPEDIDO = row.CLIENTE.PEDIDOes.Max(ped => ped.DATAEMISSAO),
                    CLIENTEALVO = row.CLIENTEALVO
                }).Select(row => new SC_VisitaAgenda()
                {
                    QUANTIDADEVISITAS = row.QUANTIDADEVISITAS,
                    DATAULTIMAVISITA = row.DATAULTIMAVISITA,
                    DATAULTIMOPEDIDO = row.DATAULTIMOPEDIDO,
                    IDAGENDAVISITA = row.AGENDA.IDAGENDAVISITA,
                    IDTIPOVISITA = row.AGENDA.IDTIPOVISITA,
                    IDCLIENTE = row.AGENDA.IDCLIENTE,
                    IDCLIENTEALVO = row.AGENDA.IDCLIENTEALVO,
                    NOMECONTATO = row.AGENDA.NOMECONTATO,
                    DESCRICAO = row.AGENDA.DESCRICAO,
                    DATA = row.AGENDA.DATA,
                    HORARIO = row.AGENDA.HORARIO,
                    VALOR = row.AGENDA.VALOR,
                    ISPERIODICO = row.AGENDA.ISPERIODICO,
                    NOMEFANTASIACLIENTE = row.CLIENTEALVO.NOMEFANTASIA,
                    TELEFONE = row.CLIENTEALVO.TELEFONE1,
                    NOMECIDADE = row.CLIENTEALVO.CIDADE,
                    NOMEBAIRRO = row.CLIENTEALVO.BAIRRO,
                    RUA = row.CLIENTEALVO.RUA,
                    UF = row.CLIENTEALVO.UF,
                    NUMEROENDERECO = row.CLIENTEALVO.NUMERO,
                    COMPLEMENTO = row.CLIENTEALVO.COMPLEMENTO,
                    DESCCONDPAGAMENTO = null,
                    DESCTIPOVISITA = row.DESCTIPOVISITA
                }).ToList();
            }
            catch (Exception ex)
            {

                // Any failure, including one raised while the query runs, goes through
                // Excecao.lancarExcecaoInnerException, and the result is thrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }

        public DateTime? scalarVisitaAgendaMaxDataPeriodica(int? idCliente, string idClienteAlvo)
        {
            try
            {
                // A null id disables its branch of the filter. For example, idCliente 5 with
                // idClienteAlvo null matches only periodic agendas whose IDCLIENTE is 5. If both
                // ids are null, no row matches.
                return ConexaoEntity.uNIPRODEntities.VISITAAGENDA.Where(row => ((idCliente != null && row.IDCLIENTE == idCliente) || (idClienteAlvo != null && row.IDCLIENTEALVO == idClienteAlvo)) && row.ISPERIODICO == true).Max(row => row.DATA);
            }
            catch (Exception ex)
            {

                throw Excecao.lancarExcecao(ex);
            }

        }

        public int scalarVisitaAgendaCountPeriodica(int? idCliente, string idClienteAlvo)
        {
            try
            {
                // Counts only periodic agendas that have no VISITA rows yet, using the same client
                // or target-client filter as the max-date query.
                return ConexaoEntity.uNIPRODEntities.VISITAAGENDA.Where(row => ((idCliente != null && row.IDCLIENTE == idCliente) || (idClienteAlvo != null && row.IDCLIENTEALVO == idClienteAlvo)) && row.ISPERIODICO == true && row.VISITA.Count() == 0).Count();
            }
            catch (Exception ex)
            {

                throw Excecao.lancarExcecao(ex);
            }
        }
        /// <summary>
        /// Busca todas as visitas referente ao cliente que foi passada como parametro em segundo plano
        /// </summary>
        /// <param name="idCliente">id do cliente</param>
        /// <returns>lista de visitas do cliente</returns>
        public List<SC_VisitaAgendaFocoCliente> getVisitaAgendaScriptFocoClienteByIdClienteBackground(string idCliente)
        {
            try
            {
                int idClienteInt = 0;
                // Uses a fresh context with the connection string copied from ConexaoEntity, not
                // the shared instance. The context is passed to the fill helpers so their queries
                // run on it.
                UNIPRODEntities uNIPRODEntities = new UNIPRODEntities();
                uNIPRODEntities.Database.Connection.ConnectionString = ConexaoEntity.stringConexao;
                List<SC_VisitaAgendaFocoCliente> listaVisitaAgenda = new List<SC_VisitaAgendaFocoCliente>();
                // Numeric strings select the client path, so "123" matches IDCLIENTE 123. Any
                // other string, such as "A12", is compared as-is with IDCLIENTEALVO.
                if (Int32.TryParse(idCliente, out idClienteInt))
                {
                    IQueryable<VISITAAGENDA> listaAgendaEntity =
                                    from row in uNIPRODEntities.VISITAAGENDA
                                    where row.IDCLIENTE == idClienteInt
                                    select row;
                    listaVisitaAgenda.AddRange(preecheVisitaAgendaScriptByClienteBackground(listaAgendaEntity, uNIPRODEntities));
                }
                else
                {
                    IQueryable<VISITAAGENDA> listaAgendaEntity =
                                    from row in uNIPRODEntities.VISITAAGENDA
                                    where row.IDCLIENTEALVO == idCliente
                                    select row;
                    // Target-client rows use a different fill helper than numeric client rows,
                    // though both feed the same result list.
                    listaVisitaAgenda.AddRange(preecheVisitaAgendaScriptByClienteAlvoBackground(listaAgendaEntity, uNIPRODEntities));
                }

                return listaVisitaAgenda;
            }
            catch (Exception ex)
            {
                // Failures are passed to Excecao.lancarExcecaoInnerException, and its result is
                // thrown.
                throw Excecao.lancarExcecaoInnerException(ex);
            }
        }
        #endregion
        #endregion

        #endregion

    }
}
