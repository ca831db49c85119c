/*
 * Turns a query of visit agenda rows into a list of SC_VisitaAgenda records enriched with client,
 * visit type, payment condition and main address data. Both projections are composed on the
 * IQueryable and run as a single database query only when ToList is called, so every lookup inside
 * them must be translatable to SQL. Any exception is passed to Excecao.lancarExcecaoInnerException
 * and whatever that returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;

using CamadaDados.Modelos;

namespace CamadaDados.DAO
{
    partial class DAOComercial
    {
        /// <summary>
        /// The caller filters listaAgendaEntity beforehand; this method adds no filter of its own.
        /// dataInicio limits only the last-visit date and not the visit count or the last order
        /// date.
        /// </summary>
        private List<SC_VisitaAgenda> preecheVisitaAgendaScriptByCliente(IQueryable<VISITAAGENDA> listaAgendaEntity, DateTime dataInicio)
        {
            // For example, a client whose type 1 addresses have ids 7 and 4 gets address 4, and
            // its phone, street and city fill the record.
            try
            {
                // The anonymous first step gathers the main address once, so the second step reads
                // its fields without repeating the lookup. If a client has no address of type 1,
                // the address fields come back null through the SQL join rather than throwing. The
                // address (lowest id of type 1) is a left join (o substituto SQLite não traduz um
                // FirstOrDefault na projeção, que vira APPLY).
                return (from row in listaAgendaEntity
                        let idEnderecoPri = ConexaoEntity.uNIPRODEntities.ENDERECOes.Where(e => e.IDCLIENTE == row.IDCLIENTE && e.IDENDTIPO == 1).Min(e => (int?)e.IDENDERECO)
                        join end in ConexaoEntity.uNIPRODEntities.ENDERECOes on idEnderecoPri equals (int?)end.IDENDERECO into enderecos
                        from end in enderecos.DefaultIfEmpty()
                        select new
                {
                    // QUANTIDADEVISITAS counts only the visits tied to this agenda row, while
                    // DATAULTIMAVISITA searches every visit of the same client dated on or after
                    // dataInicio, so an agenda with zero visits can still show a last-visit date.
                    AGENDA = row,
                    DESCTIPOVISITA = row.VISITATIPO.DESCRICAO,
                    QUANTIDADEVISITAS = row.VISITA.Count(),
                    DATAULTIMAVISITA = ConexaoEntity.uNIPRODEntities.VISITA.Where(visita => visita.IDCLIENTE == row.IDCLIENTE && visita.DATA >= dataInicio).Max(visita => visita.DATA),
                    DATAULTIMOPEDIDO = row.CLIENTE.PEDIDOes.Max(ped => ped.DATAEMISSAO),
                    NOMEFANTASIACLIENTE = row.CLIENTE.NOMEFANTASIA,
                    DESCCONDPAGAMENTO = row.CLIENTE.CONDPAGAMENTO.DESCRICAO,
                    ENDERECOPRI = end
                }).Select(row => new SC_VisitaAgenda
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
                    NOMEFANTASIACLIENTE = row.NOMEFANTASIACLIENTE,
                    TELEFONE = row.ENDERECOPRI.TELEFONE1,
                    NOMECIDADE = row.ENDERECOPRI.CIDADE.NOME,
                    NOMEBAIRRO = row.ENDERECOPRI.BAIRRO.NOME,
                    RUA = row.ENDERECOPRI.RUA,
                    UF = row.ENDERECOPRI.UF,
                    NUMEROENDERECO = row.ENDERECOPRI.NUMERO,
                    COMPLEMENTO = row.ENDERECOPRI.COMPLEMENTO,
                    DESCCONDPAGAMENTO = row.DESCCONDPAGAMENTO,
                    DESCTIPOVISITA = row.DESCTIPOVISITA
                }).ToList();
            }
            catch (Exception e)
            {
                // The caught exception goes in with null as the second argument, and the returned
                // exception is what the caller receives.
                throw Excecao.lancarExcecaoInnerException(e, null);
            }
        }
    }
}
