/*
 * Reads and writes visit records and their lookup tables through Entity Framework, turning
 * entities into the BD_ and SC_ model objects the rest of the program uses. The public list and
 * lookup methods query a context and load the rows. They then hand each entity to a private
 * mapping helper that copies its fields and turns null into null. The insert and the duplicate
 * count get their context from criarInstanciaUNIPRODEntities, while the reads and the detail
 * update use the contexts exposed by ConexaoEntity. Every method catches any exception and throws
 * whatever Excecao builds from it, so callers see that result rather than the raw exception.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Data.Entity.Validation;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        /// <summary>
        /// Builds the visit list for a target client from a visit query that is already filtered.
        /// To each visit it adds the type description, the target client's contact and address
        /// fields, and the kilometre readings of one summary for the visit's date. The summary
        /// table is read from the passed context, so it joins the same query as the visits.
        /// </summary>
        private List<SC_Visita> preecheVisitaScriptByClienteAlvoBackground(IQueryable<VISITA> listaVisitas, UNIPRODEntities alteRoEntitiesLocal)
        {
            // Taking the smallest IDVEN per date narrows the join to at most one summary, so no
            // visit is repeated. For example, if summaries for one date exist for IDVEN 3 and 7,
            // idVenResumo is 3 and each visit on that date joins only the IDVEN 3 summary instead
            // of appearing twice. The casts to DateTime? and int? give both anonymous join keys
            // the same property types, which the join needs in order to compile.
            try
            {
                // The projection and the mapping below stay in one query and run in the database
                // only at ToList, so every expression here must translate to SQL. O resumo do dia é
                // um left join (o substituto SQLite não traduz um FirstOrDefault na projeção, que
                // vira APPLY; o primeiro é o de menor vendedor).
                var query = from row in listaVisitas
                            let idVenResumo = alteRoEntitiesLocal.VISITARESUMO.Where(resumo => resumo.DATA == row.DATA).Min(resumo => (int?)resumo.IDVEN)
                            join res in alteRoEntitiesLocal.VISITARESUMO on new { DATA = row.DATA, IDVEN = idVenResumo } equals new { DATA = (DateTime?)res.DATA, IDVEN = (int?)res.IDVEN } into resumos
                            from res in resumos.DefaultIfEmpty()
                            select new
                {
                    // The anonymous row keeps the visit, its target client and the joined summary
                    // together so the next Select is still part of the same query. When no summary
                    // matched the date, VISITARESUMO is empty here, but the visit row is kept
                    // because of DefaultIfEmpty.
                    VISITA = row,
                    DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                    CLIENTEALVO = row.CLIENTEALVO,
                    VISITARESUMO = res
                };

                // Nothing reaches the database until ToList. These assignments become the columns
                // of one SELECT, and KMINICIO and KMFIM come from the outer-joined summary, so
                // they are empty for dates without one.
                return query.Select(row => new SC_Visita
                {
                    IDVISITA = row.VISITA.IDVISITA,
                    DATA = row.VISITA.DATA,
                    IDCLIENTE = row.VISITA.IDCLIENTE,
                    IDCLIENTEALVO = row.VISITA.IDCLIENTEALVO,
                    NOMECONTATO = row.VISITA.NOMECONTATO,
                    DESCRICAO = row.VISITA.DESCRICAO,
                    VALOR = row.VISITA.VALOR,
                    HORARIO = row.VISITA.HORARIO,
                    IDAGENDAVISITA = row.VISITA.IDAGENDAVISITA,
                    IDTIPOVISITA = row.VISITA.IDTIPOVISITA,
                    IDTIPORESUMO = row.VISITA.IDTIPORESUMO,
                    IDVEN = row.VISITA.IDVEN,
                    CODUSUARIO = row.VISITA.CODUSUARIO,
                    NOMEFANTASIACLIENTE = row.CLIENTEALVO.NOMEFANTASIA,
                    TELEFONE = row.CLIENTEALVO.TELEFONE1,
                    NOMEBAIRRO = row.CLIENTEALVO.BAIRRO,
                    NOMECIDADE = row.CLIENTEALVO.CIDADE,
                    UF = row.CLIENTEALVO.UF,
                    DESCTIPOVISITA = row.DESCTIPOVISITA,
                    KMINICIO = row.VISITARESUMO.KMINICIO,
                    KMFIM = row.VISITARESUMO.KMFIM
                }).ToList<SC_Visita>();
            }
            catch (Exception ex)
            {
                // Any failure, including a translation error raised at ToList, is replaced by the
                // exception Excecao builds from it.
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// Counts stored visits with the same client, target client and HORARIO value; a result
        /// above zero means such a visit is already recorded.
        /// </summary>
        public int scalarVisitaCountByJaExiste(int? idCliente, string idClienteAlvo, DateTime horario)
        {
            try
            {


                // HORARIO is compared for equality including its time part, so two visits one
                // second apart are counted as different.
                int queryRetorno = ConexaoEntity.criarInstanciaUNIPRODEntities().VISITA.Count(row => row.IDCLIENTE == idCliente &&
                    row.IDCLIENTEALVO == idClienteAlvo && row.HORARIO == horario);

                return queryRetorno;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// Inserts one visit row built from the arguments, using the context returned by
        /// criarInstanciaUNIPRODEntities rather than the one held in ConexaoEntity.uNIPRODEntities.
        /// </summary>
        public void insertVisita(DateTime data, int? idCliente, string idClienteAlvo, string nomeContato,
           string descricao, decimal? valor, DateTime horario, int? idAgendaVisita, int? idTipoVisita,
           int? idTipoResumo, int? idVen, string codUsuario)
        {
            try
            {
                UNIPRODEntities uNIPRODEntities = ConexaoEntity.criarInstanciaUNIPRODEntities();
                VISITA visitaN = new VISITA()
                {
                    DATA = data,
                    IDCLIENTE = idCliente,
                    IDCLIENTEALVO = idClienteAlvo,
                    NOMECONTATO = nomeContato,
                    DESCRICAO = descricao,
                    VALOR = valor,
                    HORARIO = horario,
                    IDAGENDAVISITA = idAgendaVisita,
                    IDTIPOVISITA = idTipoVisita,
                    IDTIPORESUMO = idTipoResumo,
                    IDVEN = idVen,
                    CODUSUARIO = codUsuario
                };
                // Add only marks the entity for insertion. The row is written by SaveChanges, and
                // any database or validation error raised there goes to the catch below.
                uNIPRODEntities.VISITA.Add(visitaN);
                uNIPRODEntities.SaveChanges();
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// Changes only the contact name, description, visit type and summary type of an existing
        /// visit. An id with no match changes nothing and raises no error.
        /// </summary>
        public void setVisitaUpdateDetalhes(int idVisita, string nomeContato, string descricao, int? idTipoVisita, int? idTipoResumo)
        {
            try
            {
                VISITA visita = ConexaoEntity.uNIPRODEntities.VISITA.FirstOrDefault(row => row.IDVISITA == idVisita);
                if (visita != null)
                {
                    visita.NOMECONTATO = nomeContato;
                    visita.DESCRICAO = descricao;
                    visita.IDTIPOVISITA = idTipoVisita;
                    visita.IDTIPORESUMO = idTipoResumo;
                    ConexaoEntity.uNIPRODEntitiesModificacao.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// Copies the given visit type entity into a BD_VisitaTipo without querying anything; a
        /// null entity returns null.
        /// </summary>
        private BD_VisitaTipo getVisitaTipoByPK(VISITATIPO visitaTipoEntity)
        {
            try
            {
                BD_VisitaTipo visitaTipoBD = null;
                if (visitaTipoEntity != null)
                {
                    visitaTipoBD = new BD_VisitaTipo
                    {
                        IDTIPOVISITA = visitaTipoEntity.IDTIPOVISITA,
                        DESCRICAO = visitaTipoEntity.DESCRICAO,
                        ATIVO = visitaTipoEntity.ATIVO
                    };
                }
                return visitaTipoBD;
            }
            catch (Exception ex)
            {
                // These mapping helpers and the type lists rethrow through Excecao.lancarExcecao,
                // not the inner-exception variant used by the visit methods.
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Returns only active visit types. ToList runs the query before the loop, so each entity
        /// is mapped in memory.
        /// </summary>
        public List<BD_VisitaTipo> getVisitaTipoByTodos()
        {
            try
            {
                List<BD_VisitaTipo> visitaTipoList = new List<BD_VisitaTipo>();
                IQueryable<VISITATIPO> queryVTResult = ConexaoEntity.uNIPRODEntities.VISITATIPO.Where(row => row.ATIVO == true);
                foreach (VISITATIPO visitaTipo in queryVTResult.ToList())
                {
                    BD_VisitaTipo visitaTipoBD = getVisitaTipoByPK(visitaTipo);
                    visitaTipoList.Add(visitaTipoBD);
                }
                return visitaTipoList;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Here null means no filter. If ativo is null, active and inactive types both come back;
        /// true gives only active ones and false only inactive ones.
        /// </summary>
        public List<BD_VisitaTipo> getVisitaTipoByTodos(bool? ativo)
        {
            try
            {
                List<BD_VisitaTipo> visitaTipoList = new List<BD_VisitaTipo>();
                IQueryable<VISITATIPO> queryVTResult = ConexaoEntity.uNIPRODEntities.VISITATIPO.Where(row => ativo == null || row.ATIVO == ativo);
                foreach (VISITATIPO visitaTipo in queryVTResult.ToList())
                {
                    BD_VisitaTipo visitaTipoBD = getVisitaTipoByPK(visitaTipo);
                    visitaTipoList.Add(visitaTipoBD);
                }
                return visitaTipoList;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Maps a summary type entity the same way as the visit type helper, with null in giving
        /// null out.
        /// </summary>
        private BD_VisitaTipoResumo getVisitaTipoResumoByPK(VISITATIPORESUMO visitaTipoResumoEntity)
        {
            try
            {
                BD_VisitaTipoResumo visitaTipoResumoBD = null;
                if (visitaTipoResumoEntity != null)
                {
                    visitaTipoResumoBD = new BD_VisitaTipoResumo
                    {
                        IDTIPORESUMO = visitaTipoResumoEntity.IDTIPORESUMO,
                        DESCRICAO = visitaTipoResumoEntity.DESCRICAO,
                        ATIVO = visitaTipoResumoEntity.ATIVO
                    };
                }
                return visitaTipoResumoBD;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Lists only summary types whose ATIVO flag is true, loaded first and then mapped one at a
        /// time.
        /// </summary>
        public List<BD_VisitaTipoResumo> getVisitaTipoResumoByTodos()
        {
            try
            {
                List<BD_VisitaTipoResumo> visitaTipoResumoList = new List<BD_VisitaTipoResumo>();
                IQueryable<VISITATIPORESUMO> queryVTResult = ConexaoEntity.uNIPRODEntities.VISITATIPORESUMO.Where(row => row.ATIVO == true);
                foreach (VISITATIPORESUMO visitaTipoResumo in queryVTResult.ToList())
                {
                    BD_VisitaTipoResumo visitaTipoResumoBD = getVisitaTipoResumoByPK(visitaTipoResumo);
                    visitaTipoResumoList.Add(visitaTipoResumoBD);
                }
                return visitaTipoResumoList;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        /// <summary>
        /// Copies the schedule entry's fields, including its creator code and periodic flag, into a
        /// BD_VisitaAgenda; a null entity returns null.
        /// </summary>
        private BD_VisitaAgenda getVisitaAgendaByPK(VISITAAGENDA visitaAgendaEntity)
        {
            try
            {
                BD_VisitaAgenda visitaAgendaBD = null;
                if (visitaAgendaEntity != null)
                {
                    visitaAgendaBD = new BD_VisitaAgenda
                    {
                        IDAGENDAVISITA = visitaAgendaEntity.IDAGENDAVISITA,
                        DATA = visitaAgendaEntity.DATA,
                        IDVEN = visitaAgendaEntity.IDVEN,
                        IDCLIENTE = visitaAgendaEntity.IDCLIENTE,
                        IDCLIENTEALVO = visitaAgendaEntity.IDCLIENTEALVO,
                        NOMECONTATO = visitaAgendaEntity.NOMECONTATO,
                        DESCRICAO = visitaAgendaEntity.DESCRICAO,
                        VALOR = visitaAgendaEntity.VALOR,
                        HORARIO = visitaAgendaEntity.HORARIO,
                        CODUSUARIOCRIACAO = visitaAgendaEntity.CODUSUARIOCRIACAO,
                        IDTIPOVISITA = visitaAgendaEntity.IDTIPOVISITA,
                        ISPERIODICO = visitaAgendaEntity.ISPERIODICO
                    };
                }
                return visitaAgendaBD;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecao(ex, null);
            }
        }

        public BD_VisitaAgenda getVisitaAgendaByIdAgenda(int idAgendaVisita)
        {
            try
            {
                // FirstOrDefault gives null for an unknown id, and the helper passes that null on,
                // so callers must check the result.
                VISITAAGENDA query = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.FirstOrDefault(row => row.IDAGENDAVISITA == idAgendaVisita);
                return getVisitaAgendaByPK(query);
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }

        /// <summary>
        /// The argument is either a numeric client id or a target client id. For example, "123"
        /// parses and selects entries whose IDCLIENTE is 123, while "ABC" selects entries whose
        /// IDCLIENTEALVO is "ABC". A target id made only of digits therefore takes the client
        /// branch.
        /// </summary>
        public List<SC_VisitaAgenda> getVisitaAgendaScriptByIdCliente(string idCliente)
        {
            try
            {
                List<SC_VisitaAgenda> visitaAgendaScript = new List<SC_VisitaAgenda>();
                int idClienteInt;
                if (int.TryParse(idCliente, out idClienteInt) == true)
                {
                    IQueryable<VISITAAGENDA> listaAgendameto = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.Where(row => row.IDCLIENTE == idClienteInt);

                    // The query is passed unexecuted, together with a fixed date of 1 January
                    // 2000, to the mapping method used for numeric clients.
                    visitaAgendaScript.AddRange(preecheVisitaAgendaScriptByCliente(listaAgendameto, new DateTime(2000, 1, 1)));
                }
                else
                {
                    IQueryable<VISITAAGENDA> listaAgendameto = ConexaoEntity.uNIPRODEntities.VISITAAGENDA.Where(row => row.IDCLIENTEALVO == idCliente);

                    // Target clients use a different mapping method, which receives only the
                    // query.
                    visitaAgendaScript.AddRange(preecheVisitaAgendaScriptByClienteAlvo(listaAgendameto));
                }

                // An empty list comes back when the id matches no schedule entry in either branch.
                return visitaAgendaScript;
            }
            catch (Exception ex)
            {
                throw Excecao.lancarExcecaoInnerException(ex, null);
            }
        }
    }
}
