/*
 * Builds lists of SC_Visita records for the visits tied to one client id, adding the target
 * client's contact data and the day's odometer readings from a visit summary.
 * getVisitaScriptByIdClienteBackground opens its own entity context, filters VISITA by the id and
 * passes the query to separaVisitaScriptPorTipoClienteBackground. That method splits the query
 * into visits with IDCLIENTE set and visits with IDCLIENTEALVO set and fills each group with its
 * own projection method. The context created in the public method is the one passed down and used
 * by every later query.
 */
using CamadaDados.Modelos;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace CamadaDados.DAO
{
    internal partial class DAOComercial
    {
        #region PREENCHE VISITA COM SCRIPT


        private List<SC_Visita> preecheVisitaScriptByClienteAlvo(IQueryable<VISITA> listaVisitas, UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // O resumo do dia é um left join (o substituto SQLite não traduz um FirstOrDefault
                // na projeção, que vira APPLY; o primeiro é o de menor vendedor).
                var query = from row in listaVisitas
                            let idVenResumo = uNIPRODEntities.VISITARESUMO.Where(resumo => resumo.DATA == row.DATA).Min(resumo => (int?)resumo.IDVEN)
                            join res in uNIPRODEntities.VISITARESUMO on new { DATA = row.DATA, IDVEN = idVenResumo } equals new { DATA = (DateTime?)res.DATA, IDVEN = (int?)res.IDVEN } into resumos
                            from res in resumos.DefaultIfEmpty()
                            let resumo = res
                            select new
                            {
                                VISITA = row,
                                DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                                CLIENTEALVO = row.CLIENTEALVO,
                                VISITARESUMO = resumo
                            };
                // The projection is part of the same query, and ToList runs it once in the
                // database.
                return query.Select(row => new SC_Visita()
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
                    //RESUMO
                    KMINICIO = row.VISITARESUMO.KMINICIO,
                    KMFIM = row.VISITARESUMO.KMFIM

                }).ToList();
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }

        public List<SC_Visita> getVisitaScriptByIdClienteBackground(string idCliente)
        {
            try
            {
                // The context is created here and is used by every later query in this call.
                UNIPRODEntities alteRoEntitiesLocal = new UNIPRODEntities();
                alteRoEntitiesLocal.Database.Connection.ConnectionString = ConexaoEntity.stringConexao;


                int? idClienteInt = null;
                // A numeric id can match IDCLIENTE as well as the text column IDCLIENTEALVO.
                // Example: "123" matches IDCLIENTE 123 or IDCLIENTEALVO "123", while "abc" can
                // match only IDCLIENTEALVO.
                if (Int32.TryParse(idCliente, out int idClienteInt2))
                {
                    idClienteInt = idClienteInt2;
                }

                // With a null idCliente both conditions are false, so the query returns no rows
                // and the result is an empty list.
                var listaVisitaEntityTodos = alteRoEntitiesLocal.VISITA.Where(row => ((idClienteInt != null && row.IDCLIENTE == idClienteInt) || (idCliente != null && row.IDCLIENTEALVO == idCliente)));

                return separaVisitaScriptPorTipoClienteBackground(listaVisitaEntityTodos, alteRoEntitiesLocal);
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecao(e);
            }
        }

        private List<SC_Visita> separaVisitaScriptPorTipoClienteBackground(IQueryable<VISITA> listaVisitaEntityTodos, UNIPRODEntities alteRoEntitiesLocal)
        {
            try
            {
                var listaScriptVisita = new List<SC_Visita>();
                // A visit that has both IDCLIENTE and IDCLIENTEALVO set is in both queries and is
                // added to the result twice.
                IQueryable<VISITA> listaVisitaScriptCliente = listaVisitaEntityTodos.Where(row => row.IDCLIENTE != null);
                IQueryable<VISITA> listaVisitaScriptClienteAlvo = listaVisitaEntityTodos.Where(row => row.IDCLIENTEALVO != null);

                // Count() sends a separate query for each group before that group is filled.
                if (listaVisitaScriptCliente != null && listaVisitaScriptCliente.Count() > 0)
                {
                    listaScriptVisita.AddRange(preecheVisitaScriptByClienteBackground(listaVisitaScriptCliente, alteRoEntitiesLocal));
                }
                if (listaVisitaScriptClienteAlvo != null && listaVisitaScriptClienteAlvo.Count() > 0)
                {
                    listaScriptVisita.AddRange(preecheVisitaScriptByClienteAlvoBackground(listaVisitaScriptClienteAlvo, alteRoEntitiesLocal));
                }

                // Visits with IDCLIENTE set come first, followed by the visits with IDCLIENTEALVO
                // set.
                return listaScriptVisita;
            }
            catch (Exception e)
            {
                throw Excecao.lancarExcecaoInnerException(e);
            }
        }
        #endregion
    }
}
