/*
 * Builds a list of SC_Visita rows from a query of visits. Each row carries the visit's own fields,
 * its type description, the client's trade name, phone and location from one client address, and
 * start and end km from one visit summary row. Both lookups are left joins, so a missing address
 * or summary leaves those fields null. The query only runs at ToList, inside the try, so database
 * errors are caught there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// The address used is the client's type-1 address with the smallest IDENDERECO. The
        /// summary is matched by date alone: if a date has summaries for IDVEN 7 and 3, KMINICIO
        /// and KMFIM come from IDVEN 3, whatever the visit's own IDVEN.
        /// </summary>
        private List<SC_Visita> preecheVisitaScriptByCliente(IQueryable<VISITA> listaVisitas
                                                , UNIPRODEntities uNIPRODEntities)
        {
            try
            {
                // Inside this query, null navigations do not throw: a client with no address of
                // type 1, or a date with no summary row, leaves those fields null instead of
                // failing (left joins: o substituto SQLite não traduz um FirstOrDefault na projeção,
                // que vira APPLY; o primeiro é o de menor id).
                return (from row in listaVisitas
                       let idEnderecoPri = uNIPRODEntities.ENDERECOes.Where(e => e.IDCLIENTE == row.IDCLIENTE && e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                       join end in uNIPRODEntities.ENDERECOes on idEnderecoPri equals (int?)end.IDENDERECO into enderecos
                       from end in enderecos.DefaultIfEmpty()
                       let idVenResumo = uNIPRODEntities.VISITARESUMO.Where(resumo => resumo.DATA == row.DATA).Min(resumo => (int?)resumo.IDVEN)
                       join res in uNIPRODEntities.VISITARESUMO on new { DATA = row.DATA, IDVEN = idVenResumo } equals new { DATA = (DateTime?)res.DATA, IDVEN = (int?)res.IDVEN } into resumos
                       from res in resumos.DefaultIfEmpty()
                       select new
                {
                    // The whole VISITA entity is kept here so the second Select can copy its
                    // columns and flatten the joined rows into SC_Visita.
                    VISITA = row,
                    DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                    NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                    ENDERECOPRI = end,
                    VISITARESUMO = res,
                }).Select(row => new SC_Visita()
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
                    NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                    TELEFONE = row.ENDERECOPRI.TELEFONE1,
                    NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                    NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                    UF = row.ENDERECOPRI.UF,
                    DESCTIPOVISITA = row.DESCTIPOVISITA,
                    KMINICIO = row.VISITARESUMO.KMINICIO,
                    KMFIM = row.VISITARESUMO.KMFIM
                }).ToList();
            }
            catch (Exception eee)
            {
                // The caller receives whatever exception Excecao.lancarExcecao returns for the
                // caught one, not the caught exception itself.
                throw Excecao.lancarExcecao(eee, null);
            }
        }
    }
}
