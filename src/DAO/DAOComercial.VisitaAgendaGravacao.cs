/*
 * Data-access methods for visit agenda entries (VISITAAGENDA) and visit routes. One method
 * projects a queryable of agendas into SC_VisitaAgendaFocoCliente rows, adding each agenda's visit
 * count and its target client's contact and address data. The insert, update and delete methods
 * read or add entities on ConexaoEntity.uNIPRODEntities and call SaveChanges on
 * ConexaoEntity.uNIPRODEntitiesModificacao. The two route queries pick active non-prospect clients
 * by whether MOTIVOSEMROTA is blank and pass them to preecheRotaVisitaByCliente. Every method
 * rethrows any exception through Excecao.lancarExcecaoInnerException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Data;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// Works in two stages: an anonymous projection computes the visit type description and the
        /// visit count, and a second projection maps that to the screen model. DESCCONDPAGAMENTO is
        /// always null here.
        /// </summary>
        private List<SC_VisitaAgendaFocoCliente> preecheVisitaAgendaScriptByClienteAlvoBackground(IQueryable<VISITAAGENDA> listaAgendaEntity, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // Still an IQueryable, so nothing runs yet. An agenda with no VISITATIPO gets an
                // empty description instead of null, and QUANTIDADEVISITAS counts the VISITA rows
                // linked to the agenda.
                var listaAgendaCarregada =
                    listaAgendaEntity.Select(row => new
                    {
                        AGENDA = row,
                        DESCTIPOVISITA = row.VISITATIPO == null ? "" : row.VISITATIPO.DESCRICAO,
                        QUANTIDADEVISITAS = row.VISITA.Count(),
                        CLIENTEALVO = row.CLIENTEALVO
                    });
                // ToList runs the whole composed query at once, so the count and the client fields
                // come back in that single execution.
                return (from row in listaAgendaCarregada
                        select new SC_VisitaAgendaFocoCliente
                        {
                            QUANTIDADEVISITAS = row.QUANTIDADEVISITAS,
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
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        /// <summary>
        /// A new agenda row is added on every call without checking for an existing agenda with the
        /// same date and seller, so repeated calls create separate rows.
        /// </summary>
        public void insertVisitaAgenda(DateTime data, int idVen, int? idCliente, string idClienteAlvo, string nomeContato, string descricao, decimal? valor, DateTime horario, string codUsuarioCriacao, int? idTipoVisita, bool isPeriodico)
        {
            try
            {
                VISITAAGENDA visitaAgenda = new VISITAAGENDA 
                {
                    DATA = data,
                    IDVEN = idVen,
                    IDCLIENTE = idCliente,
                    IDCLIENTEALVO = idClienteAlvo,
                    NOMECONTATO = nomeContato,
                    DESCRICAO = descricao,
                    VALOR = valor,
                    HORARIO = horario,
                    CODUSUARIOCRIACAO = codUsuarioCriacao,
                    IDTIPOVISITA = idTipoVisita,
                    ISPERIODICO = isPeriodico
                };
                ConexaoEntity.uNIPRODEntities.VISITAAGENDA.Add(visitaAgenda);
                ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        /// <summary>
        /// Only the date, seller, contact, description, value, time and visit type change. Client
        /// ids and ISPERIODICO keep their stored values.
        /// </summary>
        public void setVisitaAgendaUpdateDetalhes(int idAgendaVisita, DateTime data, int idVen, string nomeContato, string descricao, decimal? valor, DateTime horario, int? idTipoVisita)
        {
            try
            {
                VISITAAGENDA agenda = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.FirstOrDefault(row => row.IDAGENDAVISITA == idAgendaVisita);
                // An unknown idAgendaVisita is ignored silently: nothing is saved and no error is
                // raised.
                if (agenda != null)
                {
                    agenda.DATA = data;
                    agenda.IDVEN = idVen;
                    agenda.NOMECONTATO = nomeContato;
                    agenda.DESCRICAO = descricao;
                    agenda.VALOR = valor;
                    agenda.HORARIO = horario;
                    agenda.IDTIPOVISITA = idTipoVisita;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        public void deleteAgendaByDataIdVen(DateTime data, int idVen)
        {
            try
            {
                // Matches DATA by exact equality, including any time part, and only agendas with
                // no recorded visits qualify, so agendas that already have visits are never
                // deleted. If several agendas match, FirstOrDefault removes just one per call.
                VISITAAGENDA visita = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.FirstOrDefault(row => row.DATA == data && row.IDVEN == idVen && row.VISITA.Count == 0);
                if (visita != null)
                {
                    ConexaoEntity.uNIPRODEntitiesModificacao.VISITAAGENDA.Remove(visita);
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        public List<SC_RotaVisita> getRotaVisitaByIdVen(int? idVen)
        {
            try
            {
                // A null idVen returns the route for every seller. Clients must be active, not
                // prospects, have a blank MOTIVOSEMROTA and have a periodicity set.
                IQueryable<CLIENTE> listaClienteEntity =
                    ConexaoEntity.uNIPRODEntities.CLIENTEs.Where(row => row.ATIVO == true &&
                        row.IDTIPOCADASTRO != (int)EnumTipoCadastro.PROSPECT && // Retira os prospects - provisoriamente
                        (row.MOTIVOSEMROTA == null || row.MOTIVOSEMROTA == "") && // Filtra os clientes que não estão fora de rota - provisoriamente
                        (idVen == null || row.IDVEN == idVen) &&
                        row.IDPERIODICIDADE != null);
                return preecheRotaVisitaByCliente(listaClienteEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public List<SC_RotaVisita> getRotaVisitaByIdVenSemRota(int? idVen)
        {
            try
            {
                // This is the complement of getRotaVisitaByIdVen: it takes only clients whose
                // MOTIVOSEMROTA is filled in, and it does not require IDPERIODICIDADE. For
                // example, an active client with reason text and no periodicity appears here but
                // never in the regular route.
                IQueryable<CLIENTE> listaClienteEntity = ConexaoEntity.uNIPRODEntities.CLIENTEs.Where(row => row.ATIVO == true &&
                                        row.IDTIPOCADASTRO != (int)EnumTipoCadastro.PROSPECT && // Retira os prospects - provisoriamente
                                        (row.MOTIVOSEMROTA != null && row.MOTIVOSEMROTA != "") && //Filtra os clientes que estão fora de rota - provisoriamente
                                        (idVen == null || row.IDVEN == idVen));
                return preecheRotaVisitaByCliente(listaClienteEntity);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
    }
}
